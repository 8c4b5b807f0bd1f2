/*
 * Runs the data layer once outside the engine. It loads the data folder next to the executable and
 * gives a fresh player 6000 credits. It then upgrades and buys ships, sums the hull and fleet
 * stats into one dictionary, upgrades a power-up, refreshes the score multiplier and picks a
 * mission, printing each result to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Does the engine's part: loads the shipped data, makes a player and runs a few of the jobs.
/// </summary>
public class Program
{
	public static void Main(string[] args)
	{
		// loadAll has to run first, because every get call below reads the registry it fills.
		GameData.loadAll(Path.Combine(AppContext.BaseDirectory, "data"));
		Player player = new Player();
		// The raider costs 5000 credits in the shipped data, so this balance still covers that
		// purchase after the hull upgrade below.
		player.setCounter(Economy.CREDITS, 6000);
		
		Spaceship ship = Spaceship.getPlayerCurrentShip(player);
		Console.WriteLine("current ship: " + ship.name + ", hull " + ship.playerStatTotal(player, Spaceship.StatType.Hull));
		Console.WriteLine("upgrade hull: " + ship.playerUpgradeStat(player, Spaceship.StatType.Hull) + ", hull now " + ship.playerStatTotal(player, Spaceship.StatType.Hull));
		Console.WriteLine("buy " + Spaceship.get("raider").name + ": " + Spaceship.get("raider").playerUnlock(player) + ", ships owned " + Spaceship.playerNumOwned(player));
		Console.WriteLine("credits left: " + player.getCounter(Economy.CREDITS));
		
		Dictionary<string, float> stats = new Dictionary<string, float>();
		ShipStat.addPlayerStats(player, Spaceship.StatType.Hull, stats);
		Spaceship.addFleetBonus(player, stats);
		foreach(KeyValuePair<string, float> stat in stats)
		{
			Console.WriteLine("stat " + stat.Key + ": " + stat.Value);
		}
		
		Powerup magnet = Powerup.get("magnet");
		Console.WriteLine(magnet.name + " upgrade: " + magnet.playerUpgrade(player) + ", duration " + magnet.getPlayerDuration(player));
		
		Multiplier.playerUpdateMultiplier(player, Multiplier.Type.Score);
		Console.WriteLine("job stars: " + player.getCounter(Job.STARS_EARNED) + ", score multiplier " + Multiplier.playerGetMultiplier(player, Multiplier.Type.Score).getAmountAsString());
		
		Mission mission = Mission.get(Mission.getRandomKeyForSector(Sector.get(3).sectorNumber));
		Console.WriteLine("mission in sector 3: " + mission.name + ", story \"" + mission.randomStory() + "\"");
	}
}
