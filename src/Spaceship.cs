/*
 * Defines the player's ships: base stats, per-stat upgrade costs, ship and fleet bonus
 * dictionaries, default colors and purchase price. Per-player state lives in Player counters,
 * unlock flags and lookups keyed by a prefix plus the ship id. That gives each ship its own
 * ownership flag, upgrade count per stat and chosen paint ids. Purchases and upgrades spend
 * currency through Economy first, write player state only when the spend succeeds, then credit
 * metagame jobs. Static helpers scan every ship to add up bonuses and answer ownership and upgrade
 * questions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Spaceship : GameData
{
	public enum StatType
	{
		Hull,
		Cargo,
		Damage
	}
	
	public const string TYPE = "spaceship";
	public const string FILE = "spaceship";
	
	private const string UNLOCK_PREFIX = "unlock_ship_";
	private const string HULL_PREFIX = "stat_hull_";
	private const string CARGO_PREFIX = "stat_cargo_";
	private const string DAMAGE_PREFIX = "stat_damage_";
	private const string COLOR_PRIMARY = "color_primary_";
	private const string COLOR_SECONDARY = "color_secondary_";
	
	public string name;
	public string prefab;
	public bool isNew;
	public int crew;
	public int hullBase;
	public int cargoBase;
	public int damageBase;
	public int[] hullUpgrades;
	public int[] cargoUpgrades;
	public int[] damageUpgrades;
	public int cost;
	public bool costPremium;
	public Dictionary<string, float> fleetBonus;
	public Dictionary<string, float> shipBonus;
	public string fleetBonusDescription;
	public string shipBonusDescription;
	public string fleetBonusName;
	
	public float primaryR;
	public float primaryB;
	public float primaryG;
	public float secondaryR;
	public float secondaryB;
	public float secondaryG;
	public Color defaultPrimaryColor;
	public Color defaultSecondaryColor;
	
	
	public Spaceship(string key, JSONObject obj) : base(key, obj)
	{
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		prefab = JSONUtils.getString(obj, "prefab", string.Empty);
		isNew = JSONUtils.getBool( obj, "new", false );
		crew = JSONUtils.getInt(obj, "crew", 0);
		
		hullBase = JSONUtils.getInt(obj, "hullBase", 0);
		cargoBase = JSONUtils.getInt(obj, "cargoBase", 0);
		damageBase = JSONUtils.getInt(obj, "damageBase", 0);
		
		hullUpgrades = JSONUtils.getIntArray(obj, "hullUpgrades", 0);
		cargoUpgrades = JSONUtils.getIntArray(obj, "cargoUpgrades", 0);
		damageUpgrades = JSONUtils.getIntArray(obj, "damageUpgrades", 0);
		
		fleetBonus = JSONUtils.getFloatDictionary(obj, "fleetBonus");
		shipBonus = JSONUtils.getFloatDictionary(obj, "shipBonus");
		fleetBonusDescription = Loc.c(JSONUtils.getString( obj, "fleetBonusDescription", string.Empty ));
		shipBonusDescription = Loc.c(JSONUtils.getString( obj, "shipBonusDescription", string.Empty ));
		fleetBonusName = Loc.c(JSONUtils.getString( obj, "fleetBonusName", string.Empty ));
		
		// The JSON keys are read in R, B, G order, but the Colors below are built in R, G, B
		// order, with each value divided by 255 to fit Color's 0 to 1 range.
		primaryR = JSONUtils.getFloat( obj, "primaryR", 0.0f );
		primaryB = JSONUtils.getFloat( obj, "primaryB", 0.0f );
		primaryG = JSONUtils.getFloat( obj, "primaryG", 0.0f );
		secondaryR = JSONUtils.getFloat( obj, "secondaryR", 0.0f );
		secondaryB = JSONUtils.getFloat( obj, "secondaryB", 0.0f );
		secondaryG = JSONUtils.getFloat( obj, "secondaryG", 0.0f );
		defaultPrimaryColor = new Color(primaryR/255.0f, primaryG/255.0f, primaryB/255.0f, 1.0f);
		defaultSecondaryColor = new Color(secondaryR/255.0f, secondaryG/255.0f, secondaryB/255.0f, 1.0f);
		
		cost = JSONUtils.getInt(obj, "cost", 0);
		costPremium = JSONUtils.getBool(obj, "costPremium", false);
	}
	
	public override string getType()
	{
		return TYPE;
	}
	
	public bool playerHasShip( Player player )
	{
		bool retVal = false;
		// Ships with cost 0 are owned by every player without an unlock flag.
		if(cost == 0)
		{
			retVal = true;
		}
		else if( player.checkUnlock(UNLOCK_PREFIX + id) )
		{
			retVal = true;
		}
		return retVal;
	}
	
	public bool playerUnlock( Player player )
	{
		bool retVal = false;
		// An already owned ship returns false and nothing is spent. costPremium selects premium
		// currency instead of credits.
		if(!playerHasShip(player))
		{
			if(costPremium)
			{
				retVal = Economy.spendPremium(player, cost, "buy_ship", "buy_ship_" + id);
			}
			else
			{
				retVal = Economy.spendCredits(player, cost, "buy_ship", "buy_ship_" + id);
			}
		}
		// The ship is granted only when the spend returned true.
		if(retVal)
		{
			Track.instance.buyShip(id);
			playerGrantShip(player);
		}
		return retVal;
	}
	
	public void playerGrantShip( Player player )
	{
		// Grants the ship without charging; playerUnlock calls this after payment, and it also
		// credits the buy_ship job.
		player.setUnlock(UNLOCK_PREFIX + id, true);
		Job.playerCreditMetagameJobs(player, MetagameCounterJob.Type.buy_ship);
	}
	
	public static Spaceship getPlayerCurrentShip( Player player )
	{
		return get(player.getSelectedShip());
	}
	#region PlayerStats
	private string statPrefix( StatType type )
	{
		// Any value other than the three named ones falls back to the hull entry; baseStat and
		// statLevels do the same.
		switch( type )
		{
			case StatType.Cargo: return CARGO_PREFIX;
			case StatType.Damage: return DAMAGE_PREFIX;
			case StatType.Hull: return HULL_PREFIX;
			default: return HULL_PREFIX;
		}
	}
	
	public int baseStat( StatType type )
	{
		switch( type )
		{
			case StatType.Cargo: return cargoBase;
			case StatType.Damage: return damageBase;
			case StatType.Hull: return hullBase;
			default: return hullBase;
		}
	}
	
	public int[] statLevels( StatType type )
	{
		switch( type )
		{
			case StatType.Cargo: return cargoUpgrades;
			case StatType.Damage: return damageUpgrades;
			case StatType.Hull: return hullUpgrades;
			default: return hullUpgrades;
		}
	}
	
	public int statMaxLevel(StatType type)
	{
		// The upgrade array holds one cost per level, so its length is the max level: hullUpgrades
		// [50, 100, 200] allows 3 upgrades.
		return statLevels(type).Length;
	}
	
	public int playerStatTotal( Player player, StatType stat )
	{
		// Example: hullBase 4 with 2 hull upgrades bought gives 6.
		return baseStat( stat ) + player.getCounter( statPrefix( stat ) + id );
	}
	
	public int playerStatLevel( Player player, StatType stat )
	{
		return player.getCounter( statPrefix( stat ) + id );
	}
	
	public bool playerUpgradeStat( Player player, StatType stat )
	{
		bool retVal = false;
		int current = playerStatLevel( player, stat );
		int[] levels = statLevels( stat );
		// levels[current] is the price of going from current to current+1: at level 1 with [50,
		// 100, 200] the next upgrade costs 100. At level 3 the bounds check stops before indexing.
		if(current < levels.Length && Economy.spendCredits( player, levels[current], "upgrade_ship", "upgrade_ship_" + id + "_" + stat.ToString() + "_" + (current+1) ))
		{
			player.setCounter( statPrefix( stat ) + id, current+1);
			Track.instance.upgradeShip(id, stat.ToString(), (current+1).ToString());
			retVal = true;
			Job.playerCreditMetagameJobs(player, MetagameCounterJob.Type.upgrade_ship);
		}
		
		return retVal;
	}
	#endregion
	public bool playerHasFleetBonus( Player p )
	{
		// True only when all three stats are at their max; a stat with no upgrade entries counts
		// as maxed at level 0.
		return statMaxLevel(StatType.Cargo) == playerStatLevel(p, StatType.Cargo) && statMaxLevel(StatType.Damage) == playerStatLevel(p, StatType.Damage) && statMaxLevel(StatType.Hull) == playerStatLevel(p, StatType.Hull);
	}
	
	public string getPrimaryColor( Player p )
	{
		// Returns the stored ShipColor id for this ship, or ShipColor.DEFAULT when none has been
		// set.
		return p.checkLookup(COLOR_PRIMARY + id, ShipColor.DEFAULT);
	}
	
	public string getSecondaryColor( Player p )
	{
		return p.checkLookup(COLOR_SECONDARY + id, ShipColor.DEFAULT);
	}
	
	public Color getDefaultPrimaryColor()
	{
		return defaultPrimaryColor;
	}

	public Color getDefaultSecondaryColor()
	{
		return defaultSecondaryColor;
	}
	
	public void setPrimaryColor( Player p, ShipColor color )
	{
		// Paint jobs are credited only when the color actually changes, but the lookup is written
		// every time.
		if(getPrimaryColor(p) != color.id)
		{
			Job.playerCreditMetagameJobs(p, MetagameCounterJob.Type.use_paint);
			Job.playerCreditMetagameJobs(p, MetagameCounterJob.Type.use_paint_primary);
		}
		p.setLookup(COLOR_PRIMARY + id, color.id);
	}
	
	public void setSecondaryColor( Player p, ShipColor color )
	{
		if(getSecondaryColor(p) != color.id)
		{
			Job.playerCreditMetagameJobs(p, MetagameCounterJob.Type.use_paint);
			Job.playerCreditMetagameJobs(p, MetagameCounterJob.Type.use_paint_secondary);
		}
		p.setLookup(COLOR_SECONDARY + id, color.id);
	}
	
	#region STATICS
	public bool playerNewShip( Player p )
	{
		// A ship counts as new only while it is flagged new in data and not yet owned.
		return isNew && !playerHasShip(p);
	}
	
	public static void addFleetBonus( Player p, Dictionary<string,float> stats)
	{
		string[] checkList = getAllKeys();
		Spaceship ship;
		foreach(string key in checkList)
		{
			ship = get(key);
			// The selected ship adds its shipBonus whatever its upgrade state, and never its
			// fleetBonus. Every other ship adds its fleetBonus only once fully upgraded.
			if(ship.id == p.getSelectedShip())
			{
				DataUtils.addStatsToTotals(ship.shipBonus, stats);
			}
			else if(ship.playerHasFleetBonus(p))
			{
				DataUtils.addStatsToTotals(ship.fleetBonus, stats);
			}
		}
	}
		
	public static bool allPurchased( Player p )
	{
		string[] ships = getAllKeys();
		bool retVal = true;
		foreach(string shipKey in ships)
		{
			Spaceship s = get(shipKey);
			// Stops at the first unowned ship, and returns true when there are no ships.
			if( !s.playerHasShip(p) )
			{
				retVal = false;
				break;
			}
		}
		return retVal;
	}
	
	public static bool allUpgraded ( Player player )
	{
		string[] ships = getAllKeys();
		bool retVal = true;
		foreach(string shipKey in ships)
		{
			Spaceship s = get(shipKey);
			if( !s.playerHasFleetBonus(player) )
			{
				retVal = false;
				break;
			}
		}
		return retVal;
	}
	
	public static int playerNumOwned( Player p )
	{
		string[] keys = getAllKeys();
		int retVal = 0;
		foreach(string key in keys)
		{
			Spaceship ss = get(key);
			// Free ships are counted too, since playerHasShip treats cost 0 as owned.
			if(ss.playerHasShip(p))
			{
				retVal++;
			}
		}
		return retVal;
	}
	
	public static string getNewShipAvailable( Player p )
	{
		// Starts as null, not an empty string, so callers get null when no new ship is available.
		string retVal = null;
		string[] keys = getAllKeys();
		foreach(string key in keys)
		{
			Spaceship ss = get(key);
			if(ss.playerNewShip(p))
			{
				retVal = key;
				break;
			}
		}
		return retVal;
	}
	#endregion
	
	#region DATA
	public static Spaceship get(string key)
	{
		return getData(TYPE, key) as Spaceship;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
	#endregion
}
