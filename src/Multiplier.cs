/*
 * Defines score and credit multiplier tiers, each with a type, a star threshold and an amount.
 * getFirst and getNext walk the tiers of one type in rising amount order. playerUpdateMultiplier
 * uses that walk to move a player's stored tier forward while their star count meets the next
 * threshold. getMultiplierForStars does the same walk for a bare star count.
 */
using UnityEngine;

public class Multiplier : GameData
{
	public enum Type
	{
		Score,
		Credits,
		None
	}
	public const string TYPE = "multiplier";
	public const string FILE = "multiplier";
	public const string DEFAULT = "";
	
	public Multiplier.Type type;
	public int stars;
	public float amount;
	
	public Multiplier(string id, JSONObject obj) 
		: base(id, obj)
	{
		stars = JSONUtils.getInt(obj, "stars", 0);
		amount = JSONUtils.getFloat(obj, "amount", 0);
		switch(JSONUtils.getString(obj, "type", string.Empty))
		{
			case "credits":
				type = Multiplier.Type.Credits;
				break;
			case "score":
				type = Multiplier.Type.Score;
				break;
			default:
				type = Multiplier.Type.None;
				break;
		}
	}
	
	public string getAmountAsString()
	{
		string amountText = amount.ToString();
		switch(type)
		{
			case Type.Credits:
				// Credit amounts are factors shown as a percent bonus: amount 1.25 gives
				// RoundToInt(125) - 100 = 25.
				amountText = Loc.t("percent", new string[] { "AMOUNT", (Mathf.RoundToInt(amount * 100) - 100).ToString() });
				break;
			case Type.Score:
				amountText = Loc.t("multiplier", new string[] { "AMOUNT", amount.ToString() });
				break;
			default:
				amountText = amount.ToString();
				break;
		}
		
		return amountText;
	}
	
	// ****************************************
	// STATIC FUNCTIONS
	// ****************************************
	public static Multiplier getFirst(Type type)
	{
		string[] keys = getAllKeys();
		// If no tier has the requested type, the entry for the first key is returned.
		Multiplier retVal = get(keys[0]);
		float lowest = float.MaxValue;
		
		foreach(string key in keys)
		{
			Multiplier multi = get(key);
			if(multi.type == type && multi.amount < lowest)
			{
				retVal = multi;
				lowest = multi.amount;
			}
		}
		
		return retVal;
	}
	
	/// <summary>
	/// Returns the tier of the same type with the smallest amount strictly above this one, or this
	/// instance itself when none is higher; callers treat that self-return as the end of the chain.
	/// </summary>
	public Multiplier getNext()
	{
		Multiplier retVal = this;
		float lowest = float.MaxValue;
		
		foreach(string key in getAllKeys())
		{
			Multiplier multi = get(key);
			if(multi.type == type && multi.amount > amount && multi.amount < lowest)
			{
				retVal = multi;
				lowest = multi.amount;
			}
		}
		
		return retVal;
	}
	
	public static Multiplier playerGetMultiplier(Player player, Type type)
	{
		string multiplierId = string.Empty;
		switch(type)
		{
			case Type.Credits:
				multiplierId = player.getCreditMultiplier();
				break;
			case Type.Score:
				multiplierId = player.getScoreMultiplier();
				break;
		}
		
		Multiplier multi;
		// An empty stored id, which every request for Type.None produces, falls back to the lowest
		// tier.
		if(multiplierId == string.Empty)
		{
			multi = getFirst(type);
		}
		else
		{
			multi = get(multiplierId);
		}
		
		return multi;
	}
	
	public void playerSetMultiplier(Player player)
	{
		switch(type)
		{
			case Type.Credits:
				player.setCreditMultiplier(id);
				break;
			case Type.Score:
				player.setScoreMultiplier(id);
				break;
		}
	}
	
	public static int playerGetStars(Player player, Type type)
	{
		int retVal = 0;
		switch(type)
		{
			case Type.Credits:
				retVal = player.getCounter("crew_total_levels");
				break;
			case Type.Score:
				retVal = player.getCounter(Job.STARS_EARNED);
				break;
		}
		
		return retVal;
	}
	
	public static void playerUpdateMultiplier(Player player, Multiplier.Type type)
	{
		Multiplier multi = playerGetMultiplier(player, type);
		Multiplier next = multi.getNext();
		int stars = playerGetStars(player, type);
		// Example: tiers need 0, 10 and 25 stars and the player has 12. The 10-star tier is
		// stored, then 12 < 25 stops the loop. At the top tier next equals multi, which also ends
		// it.
		while(stars >= next.stars && multi != next)
		{
			next.playerSetMultiplier(player);
			multi = next;
			next = multi.getNext();
		}
	}
	
	public static string getMultiplierForStars(Multiplier.Type type, int stars)
	{
		Multiplier multi = getFirst(type);
		string key = multi.id;
		
		// Keeps the last tier whose star threshold is met; if even the first tier needs more stars
		// than given, its key is still returned.
		while(stars >= multi.stars)
		{
			key = multi.id;
			Multiplier next = multi.getNext();
			if(next == multi)
			{
				break;
			}
			multi = next;
		}
		
		return key;
	}
	// ****************************************
	// DATA BASE FUNCTIONS
	// ****************************************
	public static Multiplier get(string key)
	{
		return getData(TYPE, key) as Multiplier;
	}
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
}
