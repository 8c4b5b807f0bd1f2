/*
 * Defines paint colors a player can buy with premium currency. Ownership is stored as one unlock
 * flag per color, plus one flag that unlocks every color.
 */
using UnityEngine;

public class ShipColor : GameData
{
	public const string TYPE = "ShipColor";
	public const string FILE = "ShipColor";
	public const string DEFAULT = "default";
	private const string UNLOCK = "color_unlock_";
	private const string UNLOCK_ALL = "color_unlock_all";
	
	public float r;
	public float g;
	public float b;
	public Color color;
	public int cost;
	
	public ShipColor(string id, JSONObject obj) 
		: base(id, obj)
	{
		r = JSONUtils.getFloat(obj, "r", 0.0f);
		g = JSONUtils.getFloat(obj, "g", 0.0f);
		b = JSONUtils.getFloat(obj, "b", 0.0f);
		// JSON channels use 0 to 255 while Color uses 0 to 1: r 255, g 128, b 0 gives about (1,
		// 0.502, 0).
		color = new Color(r/255.0f, g/255.0f, b/255.0f, 1.0f);
		
		cost = JSONUtils.getInt(obj, "cost", 0);
	}
	
	public Color toColor()
	{
		return color;
	}
	
	public bool playerHasPurchased( Player P )
	{
		// A color counts as owned when it is free, individually unlocked, or covered by the
		// unlock-all flag.
		return cost == 0 || P.checkUnlock(UNLOCK+id) || playerHasUnlockAll(P);
	}
	
	public void playerPurchase( Player p )
	{
		// An owned color is never charged again, and the unlock is set only after the premium
		// spend succeeds.
		if( !playerHasPurchased(p) && Economy.spendPremium(p, cost, "colour", id) )
		{
			p.setUnlock(UNLOCK+id, true);
			Job.playerCreditMetagameJobs(p, MetagameCounterJob.Type.buy_paint);
		}
	}
	
	public static int playerNumOwned( Player p )
	{
		int retVal = 0;
		string[] keys = getAllKeys();
		foreach(string key in keys)
		{
			ShipColor c = get(key);
			// The DEFAULT key is never counted.
			if(key != DEFAULT && c.playerHasPurchased(p))
			{
				retVal++;
			}
		}
		
		return retVal;
	}
	
	public static bool playerHasUnlockAll( Player p )
	{
		return p.checkUnlock(UNLOCK_ALL);
	}
	
	public static void playerUnlockAll( Player p )
	{
		p.setUnlock(UNLOCK_ALL, true);
	}
	
	public static ShipColor get( string key )
	{
		return getData( TYPE, key ) as ShipColor;
	}
	
	public static string[] getAllKeys()
	{
		return getKeys( TYPE );
	}
}
