using System.Collections.Generic;

/// <summary>
/// Typed reads from a JSONObject; a missing key, or a value of another kind, gives the default.
/// </summary>
public class JSONUtils
{
	private static JSONObject getValue(JSONObject obj, string key, JSONObject.Type type)
	{
		JSONObject retVal = obj == null ? null : obj[key];
		if(retVal != null && retVal.type != type)
		{
			retVal = null;
		}
		return retVal;
	}
	
	public static string getString(JSONObject obj, string key, string defaultValue)
	{
		JSONObject value = getValue(obj, key, JSONObject.Type.STRING);
		return value == null ? defaultValue : value.str;
	}
	
	public static int getInt(JSONObject obj, string key, int defaultValue)
	{
		JSONObject value = getValue(obj, key, JSONObject.Type.NUMBER);
		return value == null ? defaultValue : (int)value.n;
	}
	
	public static float getFloat(JSONObject obj, string key, float defaultValue)
	{
		JSONObject value = getValue(obj, key, JSONObject.Type.NUMBER);
		return value == null ? defaultValue : value.n;
	}
	
	public static bool getBool(JSONObject obj, string key, bool defaultValue)
	{
		JSONObject value = getValue(obj, key, JSONObject.Type.BOOL);
		return value == null ? defaultValue : value.b;
	}
	
	/// <summary>
	/// The array's strings, with defaultValue for an element of another kind; empty when absent.
	/// </summary>
	public static string[] getStringArray(JSONObject obj, string key, string defaultValue)
	{
		JSONObject array = getValue(obj, key, JSONObject.Type.ARRAY);
		int c = array == null ? 0 : array.list.Count;
		string[] retVal = new string[c];
		for(int i = 0; i < c; i++)
		{
			JSONObject element = array.list[i];
			retVal[i] = element.type == JSONObject.Type.STRING ? element.str : defaultValue;
		}
		return retVal;
	}
	
	/// <summary>
	/// The array's ints, with defaultValue for an element of another kind; empty when absent.
	/// </summary>
	public static int[] getIntArray(JSONObject obj, string key, int defaultValue)
	{
		JSONObject array = getValue(obj, key, JSONObject.Type.ARRAY);
		int c = array == null ? 0 : array.list.Count;
		int[] retVal = new int[c];
		for(int i = 0; i < c; i++)
		{
			JSONObject element = array.list[i];
			retVal[i] = element.type == JSONObject.Type.NUMBER ? (int)element.n : defaultValue;
		}
		return retVal;
	}
	
	/// <summary>
	/// An object's name-to-number pairs; empty when absent.
	/// </summary>
	public static Dictionary<string, float> getFloatDictionary(JSONObject obj, string key)
	{
		JSONObject dict = getValue(obj, key, JSONObject.Type.OBJECT);
		Dictionary<string, float> retVal = new Dictionary<string, float>();
		int c = dict == null ? 0 : dict.list.Count;
		for(int i = 0; i < c; i++)
		{
			if(dict.list[i].type == JSONObject.Type.NUMBER)
			{
				retVal[dict.keys[i]] = dict.list[i].n;
			}
		}
		return retVal;
	}
}
