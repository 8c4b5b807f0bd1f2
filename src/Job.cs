/// <summary>
/// Credits the player's progress on jobs; progress and completion are kept in player counters and
/// unlocks.
/// </summary>
public class Job
{
	public const string STARS_EARNED = "job_stars_earned";
	private const string PROGRESS = "job_progress_";
	private const string COMPLETE = "job_complete_";
	
	/// <summary>
	/// Adds one to every unfinished metagame counter job of the type; a job reaching its count is
	/// complete, once, and adds its stars to STARS_EARNED.
	/// </summary>
	public static void playerCreditMetagameJobs(Player player, MetagameCounterJob.Type type)
	{
		foreach(string key in GameData.getKeys(MetagameCounterJob.TYPE))
		{
			MetagameCounterJob job = GameData.getData(MetagameCounterJob.TYPE, key) as MetagameCounterJob;
			if(job.type == type && !player.checkUnlock(COMPLETE + key))
			{
				int progress = player.getCounter(PROGRESS + key) + 1;
				player.setCounter(PROGRESS + key, progress);
				if(progress >= job.count)
				{
					player.setUnlock(COMPLETE + key, true);
					player.setCounter(STARS_EARNED, player.getCounter(STARS_EARNED) + job.stars);
				}
			}
		}
	}
}
