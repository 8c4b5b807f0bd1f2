/*
 * Defines powerups read from JSON and tracks each player's upgrade level in a counter named PREFIX
 * plus the powerup id. Upgrades are gated by the cost table and by the required crew member's
 * level plus free levels. playerUpgrade checks that gate, spends credits, then stores the new
 * level. Static helpers scan every powerup for a type, a crew id, or whether all are fully
 * upgraded.
 */
using UnityEngine;

public class Powerup : GameData
{
	public enum Type
	{
		None,
		ExtraDamage,
		Invulnerability,
		Magnet,
		Score,
		EnergyRecharge,
		ShieldRecharge
	}
	public const string TYPE = "powerup";
	public const string FILE = "powerup";
	public const string PREFIX = "Powerup_";
	
	public Type type;
	public string icon;
	public string name;
	public string description;
	public float amount;
	public float duration;
	public float durationIncrement;
	public int[] upgradeCost;
	public int freeLevels;
	public string requiredCrew;
	
	public Powerup(string id, JSONObject obj) : base(id, obj)
	{
		// Type names are matched case-sensitively; any other string leaves the powerup as None.
		switch(JSONUtils.getString(obj, "type", string.Empty))
		{
			case "ExtraDamage":
				type = Type.ExtraDamage;
				break;
			case "Invulnerability":
				type = Type.Invulnerability;
				break;
			case "Magnet":
				type = Type.Magnet;
				break;
			case "Score":
				type = Type.Score;
				break;
			case "EnergyRecharge":
				type = Type.EnergyRecharge;
				break;
			case "ShieldRecharge":
				type = Type.ShieldRecharge;
				break;
			default:
				type = Type.None;
				break;
		}
		
		icon = JSONUtils.getString(obj, "icon", string.Empty);
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		description = Loc.c(JSONUtils.getString(obj, "description", string.Empty));
		amount = JSONUtils.getFloat(obj, "amount", 0);
		duration = JSONUtils.getFloat(obj, "duration", 0);
		durationIncrement = JSONUtils.getFloat(obj, "durationIncrement", 0);
		upgradeCost = JSONUtils.getIntArray(obj, "upgradeCost", 0);
		freeLevels = JSONUtils.getInt(obj, "freeLevels", 0);
		requiredCrew = JSONUtils.getString(obj, "requiredCrew", string.Empty);
	}
	
	public bool canUse()
	{
		bool retVal = true;
		
		// An empty requiredCrew means the powerup is always usable; otherwise that crew member
		// must be active.
		if(requiredCrew.Length > 0)
		{
			CrewMember req = CrewMember.get(requiredCrew);
			retVal = req.isActive();
		}
		
		return retVal;
	}
	
	public bool playerHasUnlocked(Player player)
	{
		CrewMember member = CrewMember.get(requiredCrew);
		return member.hasPlayerHired(player);
	}
	
	public float getPlayerDuration(Player player)
	{
		// Example: duration 5, durationIncrement 0.5 and player level 3 give 5 + 1.5 = 6.5.
		return duration + (durationIncrement * getPlayerLevel(player));
	}
	
	public int getPlayerLevel(Player player)
	{
		return player.getCounter(PREFIX + id);
	}
	
	/// <summary>
	/// upgradeCost[n] is the price of reaching level n, so entry 0 belongs to the starting level: a
	/// table of four costs allows levels 0 to 3.
	/// </summary>
	public int getMaxLevel()
	{
		return upgradeCost.Length - 1;
	}
	
	public int getPlayerUpgradesAvailable(Player player)
	{
		CrewMember cm = CrewMember.get(requiredCrew);
		return cm.playerCurrentLevel(player) + freeLevels;
	}
	
	public bool canPlayerLevelUp(Player player)
	{
		int currentLevel = getPlayerLevel(player);
		// Both the cost-table limit and the crew-based allowance must be above the current level.
		return currentLevel < getMaxLevel() && currentLevel < getPlayerUpgradesAvailable(player);
	}
	
	public bool playerUpgrade(Player player)
	{
		bool retVal = false;
		int current = getPlayerLevel(player);
		// The && short-circuit spends credits only once the level-up is allowed, and the counter
		// is raised only after the spend succeeds.
		if(canPlayerLevelUp(player) && Economy.spendCredits(player, upgradeCost[current+1], "upgrade_powerup", "upgrade_powerup_" + id + "_" + (current+1)))
		{
			player.setCounter(PREFIX + id, (current+1));
			retVal = true;
			Track.instance.upgradePowerup(id, (current+1).ToString());
			
			Job.playerCreditMetagameJobs(player, MetagameCounterJob.Type.upgrade_powerup);
		}
		return retVal;
	}
	
	public int getPlayerNextLevelCost(Player player)
	{
		// At max level there is no next entry, so the last cost is returned instead.
		int retVal = upgradeCost[upgradeCost.Length - 1];
		int current = getPlayerLevel(player);
		if(current < getMaxLevel())
		{
			retVal = upgradeCost[current+1];
		}
		return retVal;
	}
	
	public int getCrewLevelRequired(int level)
	{
		// Example: level 3 with freeLevels 1 needs crew level 2; levels inside the free range need
		// 0.
		return Mathf.Max(0, level - freeLevels);
	}
	
	public static bool allMaxLevel(Player player)
	{
		bool retVal = true;
		string[] pups = getAllKeys();
		// Returns true when there are no powerups at all.
		foreach(string pupKey in pups)
		{
			Powerup p = get(pupKey);
			if(p.getPlayerLevel(player) < p.getMaxLevel())
			{
				retVal = false;
				break;
			}
		}
		return retVal;
	}
	// ****************************************
	// DATABASE FUNCTIONS
	// ****************************************
	public static Powerup get(string key)
	{
		return getData(TYPE, key) as Powerup;
	}
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);	
	}
	
	// ****************************************
	// LOOKUP FUNCTIONS
	// ****************************************
	public static string getIdForBonus(Type type)
	{
		string retVal = string.Empty;
		// Returns the first key in key order with this type, or an empty string when none has it.
		foreach(string key in getAllKeys())
		{
			if(get(key).type == type)
			{
				retVal = key;
				break;
			}
		}
		return retVal;
	}
	
	public static string getIdForCrew(string crewId)
	{
		string retVal = string.Empty;
		foreach(string key in getAllKeys())
		{
			if(get(key).requiredCrew == crewId)
			{
				retVal = key;
				break;
			}
		}
		return retVal;
	}
}
