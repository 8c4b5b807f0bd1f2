using System.Collections.Generic;
using System.IO;

/// <summary>
/// Base of every data entry, and the registry that holds the entries by type and key; loadAll
/// fills it from the data files at start-up.
/// </summary>
public class GameData
{
	public delegate GameData Builder(string id, JSONObject obj);
	
	// ****************************************
	// VARIABLES
	// ****************************************
	public string id;
	private string dataType;
	
	private static Dictionary<string, Dictionary<string, GameData>> entries = new Dictionary<string, Dictionary<string, GameData>>();
	private static Dictionary<string, List<string>> keyOrder = new Dictionary<string, List<string>>();
	
	// ****************************************
	// CONSTRUCTORS
	// ****************************************
	public GameData(string id, JSONObject obj)
	{
		this.id = id;
	}
	
	public virtual string getType()
	{
		return dataType;
	}
	
	// ****************************************
	// REGISTRY FUNCTIONS
	// ****************************************
	/// <summary>
	/// Returns null for an unknown type or key.
	/// </summary>
	public static GameData getData(string type, string key)
	{
		GameData retVal = null;
		Dictionary<string, GameData> ofType;
		if(key != null && entries.TryGetValue(type, out ofType))
		{
			ofType.TryGetValue(key, out retVal);
		}
		return retVal;
	}
	
	/// <summary>
	/// The keys of a type in file order; empty for an unknown type.
	/// </summary>
	public static string[] getKeys(string type)
	{
		List<string> keys;
		if(keyOrder.TryGetValue(type, out keys))
		{
			return keys.ToArray();
		}
		return new string[0];
	}
	
	// ****************************************
	// LOADING
	// ****************************************
	/// <summary>
	/// The start: reads every data file in the folder and registers its entries under their type.
	/// Loc's strings are read first because the constructors localise names; Sector.postParse runs
	/// last.
	/// </summary>
	public static void loadAll(string folder)
	{
		entries.Clear();
		keyOrder.Clear();
		Loc.load(readFile(folder, Loc.FILE));
		
		load(folder, Mission.TYPE, Mission.FILE, (id, obj) => new Mission(id, obj));
		load(folder, MissionStory.TYPE, MissionStory.FILE, (id, obj) => new MissionStory(id, obj));
		load(folder, Multiplier.TYPE, Multiplier.FILE, (id, obj) => new Multiplier(id, obj));
		load(folder, Powerup.TYPE, Powerup.FILE, (id, obj) => new Powerup(id, obj));
		load(folder, SaleItem.TYPE, SaleItem.FILE, (id, obj) => new SaleItem(id, obj));
		load(folder, Sector.TYPE, Sector.FILE, (id, obj) => new Sector(id, obj));
		load(folder, Segment.TYPE, Segment.FILE, (id, obj) => new Segment(id, obj));
		load(folder, ShipColor.TYPE, ShipColor.FILE, (id, obj) => new ShipColor(id, obj));
		load(folder, ShipStat.TYPE, ShipStat.FILE, (id, obj) => new ShipStat(id, obj));
		load(folder, Spaceship.TYPE, Spaceship.FILE, (id, obj) => new Spaceship(id, obj));
		load(folder, CrewMember.TYPE, CrewMember.FILE, (id, obj) => new CrewMember(id, obj));
		load(folder, MetagameCounterJob.TYPE, MetagameCounterJob.FILE, (id, obj) => new MetagameCounterJob(id, obj));
		
		Sector.postParse();
	}
	
	private static JSONObject readFile(string folder, string file)
	{
		return new JSONObject(File.ReadAllText(Path.Combine(folder, file + ".json")));
	}
	
	/// <summary>
	/// The file is a JSON object keyed by id; each entry is built and registered in file order.
	/// </summary>
	private static void load(string folder, string type, string file, Builder build)
	{
		JSONObject all = readFile(folder, file);
		Dictionary<string, GameData> ofType = new Dictionary<string, GameData>();
		List<string> keys = new List<string>();
		for(int i = 0; i < all.keys.Count; i++)
		{
			GameData data = build(all.keys[i], all.list[i]);
			data.dataType = type;
			ofType[data.id] = data;
			keys.Add(data.id);
		}
		entries[type] = ofType;
		keyOrder[type] = keys;
	}
}
