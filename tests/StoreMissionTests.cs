/*
 * Checks store items, multiplier tiers and mission data through a shared Player. Sale items grant
 * counters and count purchases, multipliers pick tiers from player counters, and missions are
 * chosen by sector and carry segments, credit jobs and stories.
 */
using Xunit;

public class StoreMissionTests : Loaded
{
	/// <summary>
	/// xUnit builds a new class instance per test, so each test starts with an untouched Player.
	/// </summary>
	private Player player = new Player();
	
	[Fact]
	public void rewardingCountsThePurchaseAndGrantsItsRewards()
	{
		SaleItem credits = SaleItem.get("credits_small");
		credits.rewardPlayer(player);
		credits.rewardPlayer(player);
		// Two grants give 2000 credits, so each grant adds 1000.
		Assert.Equal(2000, player.getCounter(Economy.CREDITS));
		Assert.True(credits.playerHasPurchased(player));
		Assert.True(credits.playerCanPurchaseMore(player));
		
		SaleItem.get("premium_small").rewardPlayer(player);
		Assert.Equal(50, player.getCounter(Economy.PREMIUM));
		// The total counts purchases across items: two credits grants plus one premium grant make
		// 3.
		Assert.Equal(3, SaleItem.playerTotalPurchases(player));
		
		Assert.Equal("starter_pack", SaleItem.getFromAndroidSKU("starter.pack"));
		Assert.Equal("premium_small", SaleItem.getFromKindleSKU("kindle.premium.small"));
		Assert.Equal("credits_small", SaleItem.getFromIOSID("ios.credits.small"));
		// An unmatched SKU yields an empty string, not an exception.
		Assert.Equal(string.Empty, SaleItem.getFromAndroidSKU("unknown"));
	}
	
	[Fact]
	public void aUniqueItemIsGrantedOnce()
	{
		SaleItem pack = SaleItem.get("starter_pack");
		Assert.True(pack.playerCanPurchaseMore(player));
		pack.rewardPlayer(player);
		// The second grant adds nothing: credits stay 2000, premium 20, and the count stays 1.
		pack.rewardPlayer(player);
		Assert.Equal(2000, player.getCounter(Economy.CREDITS));
		Assert.Equal(20, player.getCounter(Economy.PREMIUM));
		Assert.Equal(1, SaleItem.playerTotalPurchases(player));
		Assert.False(pack.playerCanPurchaseMore(player));
	}
	
	[Fact]
	public void multipliersStartAtTheLowestTierAndClimbByStars()
	{
		Assert.Equal("credits_1", Multiplier.playerGetMultiplier(player, Multiplier.Type.Credits).id);
		Assert.Equal("score_1", Multiplier.playerGetMultiplier(player, Multiplier.Type.Score).id);
		
		player.setCounter("crew_total_levels", 5);
		// Only the credits tier is updated here, so the score multiplier string stays empty.
		Multiplier.playerUpdateMultiplier(player, Multiplier.Type.Credits);
		Assert.Equal("credits_3", player.getCreditMultiplier());
		Assert.Equal(string.Empty, player.getScoreMultiplier());
		
		player.setCounter(Job.STARS_EARNED, 3);
		Multiplier.playerUpdateMultiplier(player, Multiplier.Type.Score);
		Assert.Equal("score_2", Multiplier.playerGetMultiplier(player, Multiplier.Type.Score).id);
		
		Assert.Equal("score_1", Multiplier.getMultiplierForStars(Multiplier.Type.Score, 1));
		Assert.Equal("score_2", Multiplier.getMultiplierForStars(Multiplier.Type.Score, 3));
		// Counts past the top threshold map to the highest tier, score_3.
		Assert.Equal("score_3", Multiplier.getMultiplierForStars(Multiplier.Type.Score, 99));
	}
	
	[Fact]
	public void multiplierAmountsShowThroughTheStrings()
	{
		// Credit amounts print as a percentage, score amounts as a factor.
		Assert.Equal("+25%", Multiplier.get("credits_2").getAmountAsString());
		Assert.Equal("x2", Multiplier.get("score_2").getAmountAsString());
	}
	
	[Fact]
	public void missionsAreChosenBySectorAndCarryTheirData()
	{
		Assert.Equal("patrol", Mission.getRandomKeyForSector(3));
		// Twenty draws make it unlikely that a sector-excluded mission slips through by chance.
		for(int i = 0; i < 20; i++)
		{
			Assert.NotEqual("salvage", Mission.getRandomKeyForSector(4));
			Assert.NotEqual("assault", Mission.getRandomKeyForSector(2));
		}
		
		Mission assault = Mission.get("assault");
		Assert.Equal(SegmentGroup.Type.MissionSuccess, assault.segmentGroups[1].type);
		Assert.Equal(new string[] { "asteroids", "core_gate" }, assault.segmentGroups[0].segments);
		Assert.Equal(CounterJob.Type.destroy_enemies, assault.jobCredit);
		Assert.Equal(CounterJob.Type.none, Mission.get("patrol").jobCredit);
		
		// A mission with no stories returns an empty key.
		Assert.Equal(string.Empty, Mission.get("salvage").randomStory());
		MissionStory story = MissionStory.get(assault.randomStory());
		Assert.Equal("The gate is open. Go!", story.dialog);
		Assert.Equal(new string[] { "admiral", "captain" }, story.characters);
	}
}
