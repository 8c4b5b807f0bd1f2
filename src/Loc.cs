using System.Collections.Generic;

/// <summary>
/// Localised strings, loaded from their own data file by GameData.loadAll.
/// </summary>
public class Loc
{
	public const string FILE = "strings";
	
	private static Dictionary<string, string> strings = new Dictionary<string, string>();
	
	public static void load(JSONObject obj)
	{
		strings.Clear();
		for(int i = 0; i < obj.keys.Count; i++)
		{
			strings[obj.keys[i]] = obj.list[i].str;
		}
	}
	
	/// <summary>
	/// The localised string when the strings file holds text as a key, else text as it is.
	/// </summary>
	public static string c(string text)
	{
		string retVal;
		if(!strings.TryGetValue(text, out retVal))
		{
			retVal = text;
		}
		return retVal;
	}
	
	/// <summary>
	/// The localised string for key with each token pairs[i] replaced by pairs[i+1].
	/// </summary>
	public static string t(string key, string[] pairs)
	{
		string retVal = c(key);
		for(int i = 0; i + 1 < pairs.Length; i += 2)
		{
			retVal = retVal.Replace(pairs[i], pairs[i+1]);
		}
		return retVal;
	}
}
