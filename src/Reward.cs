/// <summary>
/// The credits and premium currency a sale item grants.
/// </summary>
public class Reward
{
	public int credits;
	public int premium;
	
	/// <summary>
	/// Reads the "credits" and "premium" amounts; a missing rewards object grants nothing.
	/// </summary>
	public void parseJSON(JSONObject obj)
	{
		credits = JSONUtils.getInt(obj, "credits", 0);
		premium = JSONUtils.getInt(obj, "premium", 0);
	}
	
	public void doRewards(Player player, string category, string item)
	{
		player.setCounter(Economy.CREDITS, player.getCounter(Economy.CREDITS) + credits);
		player.setCounter(Economy.PREMIUM, player.getCounter(Economy.PREMIUM) + premium);
	}
}
