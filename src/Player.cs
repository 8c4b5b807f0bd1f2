/*
 * Holds one player's progress in memory as named integer counters, boolean unlocks and string
 * lookups, plus the two chosen multiplier ids. Other classes build the keys, such as a prefix plus
 * an entry id, and read and write only through these methods. A key that was never set reads as 0,
 * false or the given default.
 */
using System.Collections.Generic;

/// <summary>
/// The player's state, in memory: counters, unlocks, lookups and the chosen multiplier tiers.
/// </summary>
public class Player
{
	public const string SELECTED_SHIP = "selected_ship";
	/// <summary>
	/// The free starter ship of the shipped data, selected until the player picks another.
	/// </summary>
	public const string DEFAULT_SHIP = "starter";
	
	// ****************************************
	// VARIABLES
	// ****************************************
	private Dictionary<string, int> counters = new Dictionary<string, int>();
	private Dictionary<string, bool> unlocks = new Dictionary<string, bool>();
	private Dictionary<string, string> lookups = new Dictionary<string, string>();
	/// <summary>
	/// Both multiplier ids stay empty until a setter is called.
	/// </summary>
	private string creditMultiplier = string.Empty;
	private string scoreMultiplier = string.Empty;
	
	// ****************************************
	// STATE FUNCTIONS
	// ****************************************
	public int getCounter(string key)
	{
		// TryGetValue leaves retVal at 0 for an absent key, so an unset counter reads as 0 without
		// being stored.
		int retVal;
		counters.TryGetValue(key, out retVal);
		return retVal;
	}
	
	public void setCounter(string key, int value)
	{
		counters[key] = value;
	}
	
	public bool checkUnlock(string key)
	{
		bool retVal;
		unlocks.TryGetValue(key, out retVal);
		return retVal;
	}
	
	public void setUnlock(string key, bool value)
	{
		unlocks[key] = value;
	}
	
	public string checkLookup(string key, string defaultValue)
	{
		string retVal;
		if(!lookups.TryGetValue(key, out retVal))
		{
			retVal = defaultValue;
		}
		return retVal;
	}
	
	public void setLookup(string key, string value)
	{
		lookups[key] = value;
	}
	
	public string getSelectedShip()
	{
		// Until the SELECTED_SHIP lookup is set, the player is on DEFAULT_SHIP.
		return checkLookup(SELECTED_SHIP, DEFAULT_SHIP);
	}
	
	public string getCreditMultiplier()
	{
		return creditMultiplier;
	}
	
	public void setCreditMultiplier(string id)
	{
		creditMultiplier = id;
	}
	
	public string getScoreMultiplier()
	{
		return scoreMultiplier;
	}
	
	public void setScoreMultiplier(string id)
	{
		scoreMultiplier = id;
	}
}
