/// <summary>
/// Crew member that gates power-ups; the player's level is kept in a player counter named
/// "crew_" plus the id.
/// </summary>
public class CrewMember : GameData
{
	public const string TYPE = "crewMember";
	public const string FILE = "crewMember";
	public const string PREFIX = "crew_";
	
	public bool active;
	
	public CrewMember(string id, JSONObject obj)
		: base(id, obj)
	{
		active = JSONUtils.getBool(obj, "active", false);
	}
	
	public bool isActive()
	{
		return active;
	}
	
	public bool hasPlayerHired(Player player)
	{
		return playerCurrentLevel(player) > 0;
	}
	
	public int playerCurrentLevel(Player player)
	{
		return player.getCounter(PREFIX + id);
	}
	
	public static CrewMember get(string key)
	{
		return getData(TYPE, key) as CrewMember;
	}
}
