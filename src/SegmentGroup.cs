/*
 * Holds one group of segment keys with a length and a type parsed from JSON; an unknown or missing
 * type string leaves the enum default, Fixed.
 */
using UnityEngine;

public class SegmentGroup 
{
	public enum Type { Fixed, Random, MissionSuccess };
	
	public Type type;
	public float length;
	public string[] segments;
	
	public SegmentGroup(JSONObject obj)
	{
		switch( JSONUtils.getString( obj, "type", string.Empty ) )
		{
			case "random": type = Type.Random; break;
			case "fixed": type = Type.Fixed; break;
			case "missionSuccess": type = Type.MissionSuccess; break;
		}
		length = JSONUtils.getFloat( obj, "length", 0 );
		segments = JSONUtils.getStringArray( obj, "segments", string.Empty );
	}
}
