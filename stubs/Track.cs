// Stand-in for the game's analytics service: there is no service here, so each event is
// written as one line to the console naming the event and its values.
using System;

public class Track
{
	public static Track instance = new Track();
	
	private void log(string eventName, params string[] values)
	{
		Console.WriteLine("track " + eventName + " " + string.Join(" ", values));
	}
	
	public void buyShip(string id)
	{
		log("buy_ship", id);
	}
	
	public void upgradeShip(string id, string stat, string level)
	{
		log("upgrade_ship", id, stat, level);
	}
	
	public void upgradePowerup(string id, string level)
	{
		log("upgrade_powerup", id, level);
	}
	
	public void buyStorePackage(string id)
	{
		log("buy_store_package", id);
	}
}
