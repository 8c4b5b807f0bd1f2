/// <summary>
/// Metagame job completed by repeating an action in the menus count times; completing it gives
/// its stars.
/// </summary>
public class MetagameCounterJob : GameData
{
	public enum Type
	{
		none,
		buy_ship,
		upgrade_ship,
		upgrade_powerup,
		buy_paint,
		use_paint,
		use_paint_primary,
		use_paint_secondary
	}
	public const string TYPE = "metagameCounterJob";
	public const string FILE = "metagameCounterJob";
	
	public Type type;
	public int count;
	public int stars;
	
	public MetagameCounterJob(string id, JSONObject obj)
		: base(id, obj)
	{
		// Unknown type strings leave none, which no action credits.
		switch(JSONUtils.getString(obj, "type", string.Empty))
		{
			case "buy_ship": type = Type.buy_ship; break;
			case "upgrade_ship": type = Type.upgrade_ship; break;
			case "upgrade_powerup": type = Type.upgrade_powerup; break;
			case "buy_paint": type = Type.buy_paint; break;
			case "use_paint": type = Type.use_paint; break;
			case "use_paint_primary": type = Type.use_paint_primary; break;
			case "use_paint_secondary": type = Type.use_paint_secondary; break;
		}
		count = JSONUtils.getInt(obj, "count", 1);
		stars = JSONUtils.getInt(obj, "stars", 0);
	}
}
