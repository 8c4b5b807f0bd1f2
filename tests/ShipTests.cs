/*
 * Checks ship purchases, stat upgrades, fleet bonuses, paint and job stars against the shipped
 * data, each test starting from a new player with no currency. Buying charges credits or premium
 * and takes nothing when the player is short or already owns the ship, while granting is free.
 * Stat upgrades charge each level's cost until the stat's max.
 */
using System.Collections.Generic;
using Xunit;

public class ShipTests : Loaded
{
	private Player player = new Player();
	
	[Fact]
	public void buyingAShipChargesItsCurrencyAndRefusesWhenShort()
	{
		Spaceship raider = Spaceship.get("raider");
		Spaceship cruiser = Spaceship.get("cruiser");
		Assert.Equal("starter", Spaceship.getPlayerCurrentShip(player).id);
		Assert.Equal(1, Spaceship.playerNumOwned(player));
		Assert.Equal("raider", Spaceship.getNewShipAvailable(player));
		
		player.setCounter(Economy.CREDITS, 4999);
		player.setCounter(Economy.PREMIUM, 50);
		// The raider costs 5000 credits: 4999 is refused with nothing taken, and 5000 below leaves
		// 0.
		Assert.False(raider.playerUnlock(player));
		Assert.False(raider.playerHasShip(player));
		Assert.Equal(4999, player.getCounter(Economy.CREDITS));
		
		player.setCounter(Economy.CREDITS, 5000);
		Assert.True(raider.playerUnlock(player));
		Assert.Equal(0, player.getCounter(Economy.CREDITS));
		Assert.Null(Spaceship.getNewShipAvailable(player));
		Assert.False(raider.playerUnlock(player));
		Assert.False(Spaceship.allPurchased(player));
		
		// The cruiser is priced in premium: the 50 premium drop to 0 and all three ships are
		// owned.
		Assert.True(cruiser.playerUnlock(player));
		Assert.Equal(0, player.getCounter(Economy.PREMIUM));
		Assert.Equal(3, Spaceship.playerNumOwned(player));
		Assert.True(Spaceship.allPurchased(player));
	}
	
	[Fact]
	public void grantingAShipChargesNothing()
	{
		Spaceship.get("cruiser").playerGrantShip(player);
		Assert.True(Spaceship.get("cruiser").playerHasShip(player));
		Assert.Equal(0, player.getCounter(Economy.PREMIUM));
	}
	
	[Fact]
	public void upgradingAStatChargesTheLevelCostAndStopsAtTheMax()
	{
		Spaceship starter = Spaceship.get("starter");
		player.setCounter(Economy.CREDITS, 370);
		Assert.True(starter.playerUpgradeStat(player, Spaceship.StatType.Cargo));
		Assert.True(starter.playerUpgradeStat(player, Spaceship.StatType.Hull));
		// Cargo and hull together cost 250 of the 370 credits, leaving 120, which is short of the
		// next hull level, so the hull total stays at 4.
		Assert.Equal(120, player.getCounter(Economy.CREDITS));
		Assert.False(starter.playerUpgradeStat(player, Spaceship.StatType.Hull));
		Assert.Equal(120, player.getCounter(Economy.CREDITS));
		Assert.Equal(4, starter.playerStatTotal(player, Spaceship.StatType.Hull));
		
		Assert.True(starter.playerUpgradeStat(player, Spaceship.StatType.Damage));
		Assert.False(starter.playerHasFleetBonus(player));
		player.setCounter(Economy.CREDITS, 1000);
		Assert.True(starter.playerUpgradeStat(player, Spaceship.StatType.Hull));
		Assert.False(starter.playerUpgradeStat(player, Spaceship.StatType.Cargo));
		// This hull level costs 200 of the 1000, cargo is refused at its max, and the fleet bonus
		// turns on only after this hull upgrade.
		Assert.Equal(800, player.getCounter(Economy.CREDITS));
		Assert.True(starter.playerHasFleetBonus(player));
		Assert.False(Spaceship.allUpgraded(player));
	}
	
	[Fact]
	public void bonusTotalsAddTheSelectedShipBonusOtherFleetBonusesAndStatTiers()
	{
		player.setCounter(Economy.CREDITS, 10000);
		Spaceship raider = Spaceship.get("raider");
		raider.playerGrantShip(player);
		raider.playerUpgradeStat(player, Spaceship.StatType.Hull);
		raider.playerUpgradeStat(player, Spaceship.StatType.Cargo);
		raider.playerUpgradeStat(player, Spaceship.StatType.Damage);
		Spaceship.get("starter").playerUpgradeStat(player, Spaceship.StatType.Hull);
		Spaceship.get("starter").playerUpgradeStat(player, Spaceship.StatType.Hull);
		
		Dictionary<string, float> stats = new Dictionary<string, float>();
		stats["speed"] = 1.0f;
		Spaceship.addFleetBonus(player, stats);
		// Fleet bonuses add into existing values, 1.0 + 0.1 giving 1.1, and start a missing name
		// at its value, as cargo shows; shield is never added.
		Assert.Equal(1.1f, stats["speed"]);
		Assert.Equal(1.0f, stats["cargo"]);
		Assert.False(stats.ContainsKey("shield"));
		
		ShipStat.addPlayerStats(player, Spaceship.StatType.Hull, stats);
		// The hull tiers add up to 30 hp; hull_5 is the tier key for level 5, and level 4 has
		// none.
		Assert.Equal(30.0f, stats["hp"]);
		Assert.Equal("hull_5", ShipStat.getKeyForLevel(Spaceship.StatType.Hull, 5));
		Assert.Equal(string.Empty, ShipStat.getKeyForLevel(Spaceship.StatType.Hull, 4));
	}
	
	[Fact]
	public void paintIsBoughtOnceWithPremiumAndStoredPerShip()
	{
		ShipColor crimson = ShipColor.get("crimson");
		player.setCounter(Economy.PREMIUM, 9);
		crimson.playerPurchase(player);
		Assert.False(crimson.playerHasPurchased(player));
		
		player.setCounter(Economy.PREMIUM, 25);
		crimson.playerPurchase(player);
		crimson.playerPurchase(player);
		// Buying the same paint a second time charges nothing, so 25 - 10 leaves 15; the earlier 9
		// premium was short of the 10.
		Assert.Equal(15, player.getCounter(Economy.PREMIUM));
		Assert.Equal(1, ShipColor.playerNumOwned(player));
		ShipColor.playerUnlockAll(player);
		Assert.Equal(2, ShipColor.playerNumOwned(player));
		
		Spaceship starter = Spaceship.get("starter");
		// Colours are stored per ship and per slot: setting the starter's primary leaves its
		// secondary and the raider's primary at DEFAULT.
		Assert.Equal(ShipColor.DEFAULT, starter.getPrimaryColor(player));
		starter.setPrimaryColor(player, crimson);
		Assert.Equal("crimson", starter.getPrimaryColor(player));
		Assert.Equal(ShipColor.DEFAULT, starter.getSecondaryColor(player));
		Assert.Equal(ShipColor.DEFAULT, Spaceship.get("raider").getPrimaryColor(player));
	}
	
	[Fact]
	public void metagameJobsGiveTheirStarsOnceWhenTheyReachTheirCount()
	{
		Spaceship.get("raider").playerGrantShip(player);
		Spaceship.get("cruiser").playerGrantShip(player);
		Assert.Equal(1, player.getCounter(Job.STARS_EARNED));
		
		Spaceship starter = Spaceship.get("starter");
		starter.setPrimaryColor(player, ShipColor.get("crimson"));
		starter.setPrimaryColor(player, ShipColor.get("crimson"));
		// The two primary paints add 1 star, and the secondary paint then adds 2 more.
		Assert.Equal(2, player.getCounter(Job.STARS_EARNED));
		starter.setSecondaryColor(player, ShipColor.get("teal"));
		Assert.Equal(4, player.getCounter(Job.STARS_EARNED));
		
		player.setCounter(Economy.PREMIUM, 10);
		ShipColor.get("crimson").playerPurchase(player);
		Assert.Equal(5, player.getCounter(Job.STARS_EARNED));
		
		player.setCounter(Economy.CREDITS, 1000);
		starter.playerUpgradeStat(player, Spaceship.StatType.Hull);
		starter.playerUpgradeStat(player, Spaceship.StatType.Hull);
		Assert.Equal(5, player.getCounter(Job.STARS_EARNED));
		starter.playerUpgradeStat(player, Spaceship.StatType.Cargo);
		// Two hull upgrades add no stars; the cargo upgrade after them adds 2, bringing the total
		// to 7.
		Assert.Equal(7, player.getCounter(Job.STARS_EARNED));
	}
}
