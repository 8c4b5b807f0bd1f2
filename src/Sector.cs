/*
 * Holds per-sector settings plus a static map from sector number to Sector. postParse fills that
 * map from all loaded sector entries and records the lowest and highest numbers. get depends on
 * those values, so postParse has to run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class Sector : GameData
{
	public const string TYPE = "sector";
	public const string FILE = "sector";
	
	public int baseSpeed;
	public int sectorNumber;
	public float length;
	public string forceMission; 
	public string background;
	public int zone;
	
	private static Dictionary<int, Sector> sectorByInt;
	private static int lowestSector = int.MaxValue;
	private static int highestSector;
	
	public Sector( string id, JSONObject obj ) : base( id, obj )
	{
		baseSpeed = JSONUtils.getInt( obj, "baseSpeed", 0 );
		sectorNumber = JSONUtils.getInt( obj, "sectorNumber", 0 );
		length = JSONUtils.getFloat( obj, "length", 650.0f );
		forceMission = JSONUtils.getString( obj, "forceMission", string.Empty );
		background = JSONUtils.getString( obj, "background", string.Empty );
		zone = JSONUtils.getInt( obj, "zone", 1 );
	}
	
	public static void postParse()
	{
		sectorByInt = new Dictionary<int, Sector>();
		string[] keys = getKeys( TYPE );
		foreach( string key in keys )
		{
			Sector sec = getData( TYPE, key ) as Sector;
			// Entries with the same sectorNumber overwrite each other, keeping the last one read.
			sectorByInt[sec.sectorNumber] = sec;
			lowestSector = Mathf.Min(sec.sectorNumber, lowestSector);
			highestSector = Mathf.Max(sec.sectorNumber, highestSector);
		}
	}
	
	public static Sector get( int secNum )
	{
		// Numbers past the top step back by 3 until in range: with highest 10, 14 becomes 11 and
		// then 8. Numbers below the lowest are then clamped up to it.
		while( secNum > highestSector )
		{
			secNum -= 3;
		}
		secNum = Mathf.Clamp(secNum, lowestSector, highestSector);
		return sectorByInt[secNum];
	}
}
