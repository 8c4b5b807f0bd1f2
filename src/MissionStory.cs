/*
 * Holds a mission story entry read from JSON, made of a dialog key and a list of character keys,
 * and looks it up by key in the shared data store under the "missionStory" type.
 */
using UnityEngine;

public class MissionStory : GameData
{
	public const string TYPE = "missionStory";
	public const string FILE = "missionStory";
	
	// ****************************************
	// VARIABLES
	// ****************************************
	public string[] characters;
	public string dialog;
	
	// ****************************************
	// CONSTRUCTORS
	// ****************************************
	public MissionStory(string id, JSONObject obj)
		: base(id, obj)
	{
		dialog = JSONUtils.getString( obj, "dialog", string.Empty );
		characters = JSONUtils.getStringArray( obj, "characters", string.Empty );
	}
	
	public static MissionStory get(string key)
	{
		return getData(TYPE, key) as MissionStory;
	}
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
