/*
 * Describes a store package read from JSON: its text, price, flags, a Reward bundle and per-store
 * product ids. A player's purchase count is kept in a counter named "sale_" plus the item id.
 * rewardPlayer raises that count and hands out the rewards. The static lookups map a store's
 * product id back to the item key.
 */
using UnityEngine;

public class SaleItem : GameData
{
	public enum Category
	{
		none,
		boost,
		premium,
		credits
	}
	public const string TYPE = "saleItem";
	public const string FILE = "saleItem";
	private const string PREFIX = "sale_";
	
	public string name;
	public string description;
	public string saleText;
	public string icon;
	public float cost;
	public bool showInStore;
	public bool unique;
	public bool restorable;
	public Category category;
	public Reward rewards;
	public string android_sku;
	public string kindle_sku;
	public string ios_product_id;
	
	public SaleItem(string id, JSONObject obj) : base(id, obj) 
	{
		name = Loc.c(JSONUtils.getString(obj, "name", string.Empty));
		description = Loc.c(JSONUtils.getString(obj, "description", string.Empty));
		saleText = Loc.c(JSONUtils.getString(obj, "saleText", string.Empty));
		icon = JSONUtils.getString(obj, "icon", string.Empty);
		cost = JSONUtils.getFloat(obj, "cost", 0);
		unique = JSONUtils.getBool(obj, "unique", false);
		showInStore = JSONUtils.getBool(obj, "showInStore", false);
		restorable = JSONUtils.getBool(obj, "restorable", false);
		
		rewards = new Reward();
		rewards.parseJSON( obj["rewards"] );
		
		// Only the listed strings set a category, and "boosts" is plural; anything else keeps the
		// enum default, none.
		switch( JSONUtils.getString(obj, "category", string.Empty) )
		{
			case "boosts": category = Category.boost; break;
			case "premium": category = Category.premium; break;
			case "credits": category = Category.credits; break;
		}
		android_sku = JSONUtils.getString(obj, "android_sku", string.Empty);
		kindle_sku = JSONUtils.getString(obj, "kindle_sku", string.Empty);
		ios_product_id = JSONUtils.getString(obj, "ios_product_id", string.Empty);
	}

	public bool playerHasPurchased( Player player )
	{
		return player.getCounter(PREFIX+id) > 0;
	}
	
	public bool playerCanPurchaseMore( Player player )
	{
		// Non-unique items can always be bought again; unique ones only while their counter is
		// still 0.
		return !unique || !playerHasPurchased(player);
	}
	
	public void rewardPlayer( Player player )
	{
		int current = player.getCounter(PREFIX+id);
		// A unique item pays out once, so a second call with the counter at 1 does nothing. The
		// counter is raised before the rewards are granted.
		if(!unique || current <= 0)
		{
			player.setCounter(PREFIX+id, current+1);
			Track.instance.buyStorePackage(id);
			rewards.doRewards( player, "sale_item", "sale_item_" + id );
		}
	}
	
	public static int playerTotalPurchases( Player player )
	{
		int retVal = 0;
		string[] keys = getAllKeys();
		foreach(string key in keys)
		{
			// Adds up counts, so an item bought three times adds 3.
			retVal += player.getCounter(PREFIX+key);
		}
		return retVal;
	}
	
	public static SaleItem get(string key)
	{
		return getData(TYPE, key) as SaleItem;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys(TYPE);
	}
	
	public static string getFromAndroidSKU(string sku)
	{
		string retVal = string.Empty;
		// There is no break, so when several items share an id the last one in key order wins; no
		// match returns an empty string.
		foreach(string key in getAllKeys())
		{
			if(get (key).android_sku == sku)
			{
				retVal = key;
			}
		}
		return retVal;
	}
	
	public static string getFromKindleSKU(string sku)
	{
		string retVal = string.Empty;
		foreach(string key in getAllKeys())
		{
			if(get(key).kindle_sku == sku)
			{
				retVal = key;
			}
		}
		return retVal;
	}
	
	public static string getFromIOSID(string id)
	{
		string retVal = string.Empty;
		foreach(string key in getAllKeys())
		{
			if(get (key).ios_product_id == id)
			{
				retVal = key;
			}
		}
		return retVal;
	}
}
