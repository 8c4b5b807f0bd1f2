/*
 * Holds one mission definition read from JSON: its segment groups, localized name and description,
 * sector range, job credit type and story keys. getRandomKeyForSector checks every mission's
 * sector range and picks one of the matches at random.
 */
using UnityEngine;
using System.Collections.Generic;

public class Mission : GameData
{
	public const string TYPE = "mission";
	public const string FILE = "mission";
	
	// ****************************************
	// VARIABLES
	// ****************************************
	public string type;
	public SegmentGroup[] segmentGroups;
	public string name;
	public string description;
	public int minSector;
	public int maxSector;
	public CounterJob.Type jobCredit;
	public string[] stories;
	
	// ****************************************
	// CONSTRUCTORS
	// ****************************************
	public Mission(string id, JSONObject obj)
		: base(id, obj)
	{
		type = JSONUtils.getString( obj, "type", string.Empty );
		
		// The "segmentGroups" array is read without a default, so each mission entry needs it;
		// each element becomes one SegmentGroup, in the same order.
		JSONObject segments = obj["segmentGroups"];
		int c = segments.list.Count;
		segmentGroups = new SegmentGroup[c];
		for (int i = 0; i < c; i++)
		{
			segmentGroups[i] = new SegmentGroup( segments.list[i] );
		}
		
		name = Loc.c(JSONUtils.getString( obj, "name", string.Empty ));
		description = Loc.c(JSONUtils.getString( obj, "description", string.Empty ));
		minSector = JSONUtils.getInt( obj, "minSector", 0 );
		maxSector = JSONUtils.getInt( obj, "maxSector", 0 );
		jobCredit = CounterJob.stringToType(JSONUtils.getString( obj, "jobCredit", string.Empty ));
		stories = JSONUtils.getStringArray( obj, "stories", "none" );
	}
	
	public string randomStory()
	{
		if(stories.Length > 0)
		{
			// Unity's integer Random.Range excludes its upper bound, so the index runs from 0 to
			// Length-1.
			return stories[Random.Range(0,stories.Length)];
		}
		return string.Empty;
	}
	
	public static Mission get(string key)
	{
		return getData(TYPE, key) as Mission;
	}
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
	public static string getRandomKeyForSector( int sector )
	{
		string[] all = getAllKeys();
		Mission m;
		List<string> valid = new List<string>();
		for (int i = 0; i < all.Length; i++)
		{
			m = Mission.get(all[i]);
			// A bound of 0 means no limit on that side, and both bounds are inclusive: minSector 3
			// with maxSector 0 accepts sector 5, while minSector 3 with maxSector 4 rejects it.
			if ( (m.minSector == 0 || m.minSector <= sector) && (m.maxSector == 0 || m.maxSector >= sector) )
			{
				valid.Add( all[i] );
			}
		}
		// At least one mission must match; otherwise the empty list has no index 0 and this
		// throws.
		return valid[Random.Range(0, valid.Count)];
	}
}
