// Stand-in for the third-party JSONObject class that Unity projects drop in (no registry serves
// it): a tree of JSON values built from JSON text, the parsing handed on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
	public enum Type
	{
		NULL,
		STRING,
		NUMBER,
		OBJECT,
		ARRAY,
		BOOL
	}
	
	public Type type;
	public string str;
	public float n;
	public bool b;
	/// <summary>
	/// The children of an array or object, in order; an object's names are in keys at the same index.
	/// </summary>
	public List<JSONObject> list;
	public List<string> keys;
	
	public JSONObject(string text)
		: this(parse(text))
	{
	}
	
	private static JsonElement parse(string text)
	{
		using(JsonDocument doc = JsonDocument.Parse(text))
		{
			return doc.RootElement.Clone();
		}
	}
	
	private JSONObject(JsonElement element)
	{
		switch(element.ValueKind)
		{
			case JsonValueKind.String:
				type = Type.STRING;
				str = element.GetString();
				break;
			case JsonValueKind.Number:
				type = Type.NUMBER;
				n = element.GetSingle();
				break;
			case JsonValueKind.True:
			case JsonValueKind.False:
				type = Type.BOOL;
				b = element.GetBoolean();
				break;
			case JsonValueKind.Array:
				type = Type.ARRAY;
				list = new List<JSONObject>();
				foreach(JsonElement child in element.EnumerateArray())
				{
					list.Add(new JSONObject(child));
				}
				break;
			case JsonValueKind.Object:
				type = Type.OBJECT;
				list = new List<JSONObject>();
				keys = new List<string>();
				foreach(JsonProperty property in element.EnumerateObject())
				{
					keys.Add(property.Name);
					list.Add(new JSONObject(property.Value));
				}
				break;
			default:
				type = Type.NULL;
				break;
		}
	}
	
	/// <summary>
	/// The child of an object under key, or null when absent.
	/// </summary>
	public JSONObject this[string key]
	{
		get
		{
			int index = keys == null ? -1 : keys.IndexOf(key);
			return index < 0 ? null : list[index];
		}
	}
}
