/*
 * Defines upgrade tiers for hull, cargo and damage, each tier holding a level and a dictionary of
 * stat values. addPlayerStats adds every tier the selected ship has reached into a totals
 * dictionary supplied by the caller.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShipStat : GameData
{
	public const string TYPE = "shipstat";
	public const string FILE = "shipstat";
	
	public Spaceship.StatType category;
	public int level;
	public string description;
	
	public Dictionary<string,float> stats;
	
	public ShipStat(string key, JSONObject obj ) : base( key, obj )
	{
		// An unknown category string leaves the enum default, Hull.
		switch( JSONUtils.getString( obj, "category", string.Empty ) )
		{
			case "hull": category = Spaceship.StatType.Hull; break;
			case "cargo": category = Spaceship.StatType.Cargo; break;
			case "damage": category = Spaceship.StatType.Damage; break;
		}
		
		level = JSONUtils.getInt( obj, "level", 0 );
		description = Loc.c(JSONUtils.getString( obj, "description", string.Empty ));
		
		stats = JSONUtils.getFloatDictionary( obj, "stats" );
		
	}
	
	public override string getType()
	{
		return TYPE;
	}
	
	public static void addPlayerStats( Player p, Spaceship.StatType type, Dictionary<string,float> statTotals )
	{
		Spaceship playerShip = Spaceship.get(p.getSelectedShip());
		// The stat total is the ship's base value plus its bought upgrades, so tiers are compared
		// against that sum.
		int statLevel = playerShip.playerStatTotal( p, type );
		
		string[] checkList = getAllKeys();
		foreach(string key in checkList)
		{
			ShipStat ss = get(key);
			// Tiers add up: with a total of 4, every tier of the category at level 4 or below is
			// added, not just level 4.
			if( ss.category == type && ss.level <= statLevel )
			{
				DataUtils.addStatsToTotals( ss.stats, statTotals );
			}
		}
	}
	
	public static ShipStat get( string key )
	{
		return getData( TYPE, key ) as ShipStat;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys( TYPE );
	}
	
	public static string getKeyForLevel( Spaceship.StatType type, int level )
	{
		string retVal = string.Empty;
		string[] keys = getAllKeys();
		ShipStat ss;
		foreach(string key in keys)
		{
			ss = get(key);
			// Returns the first match in key order, or an empty string when no tier has exactly
			// that level.
			if(ss.category == type && ss.level == level)
			{
				retVal = key;
				break;
			}
		}
		return retVal;
	}
}
