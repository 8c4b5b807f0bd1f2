/// <summary>
/// The in-run counter jobs that a mission credits.
/// </summary>
public class CounterJob
{
	public enum Type
	{
		none,
		collect_credits,
		destroy_enemies
	}
	
	/// <summary>
	/// An empty or unknown name gives none.
	/// </summary>
	public static Type stringToType(string name)
	{
		switch(name)
		{
			case "collect_credits": return Type.collect_credits;
			case "destroy_enemies": return Type.destroy_enemies;
			default: return Type.none;
		}
	}
}
