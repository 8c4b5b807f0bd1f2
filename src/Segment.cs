/*
 * Holds a level segment's scene name, sector range and resetPath flag, and looks segments up by
 * key.
 */
using UnityEngine;

public class Segment : GameData
{
	public const string TYPE = "segment";
	public const string FILE = "segment";
	
	public string scene;
	public int minimumSector;
	public int maximumSector;
	public bool resetPath;
	
	public Segment( string id, JSONObject obj ) : base( id, obj )
	{
		scene = JSONUtils.getString( obj, "scene", string.Empty );
		
		minimumSector = JSONUtils.getInt( obj, "minimumSector", 0 );
		maximumSector = JSONUtils.getInt( obj, "maximumSector", 0 );
		resetPath = JSONUtils.getBool( obj, "resetPath", false );
	}
	
	public bool validForDifficulty( int sectorNum )
	{
		// Zero on either bound removes that limit, and both bounds are inclusive: minimum 2 with
		// maximum 0 accepts sector 9 but rejects sector 1.
		return ( minimumSector == 0 || sectorNum >= minimumSector ) && ( maximumSector == 0 || sectorNum <= maximumSector);
	}
	
	public static Segment get( string key )
	{
		return getData( TYPE, key ) as Segment;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys( TYPE );
	}
}
