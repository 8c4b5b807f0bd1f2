/*
 * Checks power-up upgrades against player counters. The first level costs 100 credits, later
 * levels need the matching crew member's level, the max is 3, and a refused upgrade charges
 * nothing. It also checks the duration and costs derived from the level, and the lookups by bonus
 * type and crew id.
 */
using Xunit;

public class PowerupTests : Loaded
{
	private Player player = new Player();
	private Powerup magnet = Powerup.get("magnet");
	
	[Fact]
	public void upgradingChargesTheNextLevelCostWithinTheCrewLevelAndTheMax()
	{
		player.setCounter(Economy.CREDITS, 1000);
		Assert.True(magnet.playerUpgrade(player));
		Assert.Equal(900, player.getCounter(Economy.CREDITS));
		// Level 2 needs an engineer level, which is still 0, so this upgrade is refused without a
		// charge.
		Assert.False(magnet.playerUpgrade(player));
		Assert.Equal(900, player.getCounter(Economy.CREDITS));
		
		player.setCounter(CrewMember.PREFIX + "engineer", 5);
		Assert.True(magnet.playerUpgrade(player));
		Assert.Equal(1, player.getCounter(Job.STARS_EARNED));
		Assert.True(magnet.playerUpgrade(player));
		// Levels 2 and 3 cost 600 together, so 900 - 600 leaves 300.
		Assert.Equal(300, player.getCounter(Economy.CREDITS));
		Assert.False(magnet.playerUpgrade(player));
		Assert.Equal(300, player.getCounter(Economy.CREDITS));
		Assert.Equal(3, magnet.getPlayerLevel(player));
	}
	
	[Fact]
	public void upgradingRefusesWhenCreditsAreShort()
	{
		Powerup shield = Powerup.get("shield");
		player.setCounter(CrewMember.PREFIX + "medic", 1);
		player.setCounter(Economy.CREDITS, 149);
		Assert.False(shield.playerUpgrade(player));
		Assert.Equal(0, shield.getPlayerLevel(player));
		Assert.Equal(149, player.getCounter(Economy.CREDITS));
	}
	
	[Fact]
	public void figuresFollowTheLevelTheCrewAndTheCosts()
	{
		Assert.Equal(3, magnet.getMaxLevel());
		// With no engineer level only the first level is open; engineer level 2 opens all 3.
		Assert.Equal(1, magnet.getPlayerUpgradesAvailable(player));
		Assert.Equal(100, magnet.getPlayerNextLevelCost(player));
		Assert.Equal(5.0f, magnet.getPlayerDuration(player));
		Assert.Equal(0, magnet.getCrewLevelRequired(1));
		Assert.Equal(2, magnet.getCrewLevelRequired(3));
		
		player.setCounter(CrewMember.PREFIX + "engineer", 2);
		Assert.Equal(3, magnet.getPlayerUpgradesAvailable(player));
		player.setCounter(Powerup.PREFIX + "magnet", 3);
		Assert.Equal(6.5f, magnet.getPlayerDuration(player));
		Assert.Equal(400, magnet.getPlayerNextLevelCost(player));
		// allMaxLevel turns true only once shield is also set to its max.
		Assert.False(Powerup.allMaxLevel(player));
		player.setCounter(Powerup.PREFIX + "shield", 2);
		Assert.True(Powerup.allMaxLevel(player));
	}
	
	[Fact]
	public void gatesAndLookupsFollowTheCrew()
	{
		Assert.True(magnet.canUse());
		Assert.False(Powerup.get("shield").canUse());
		Assert.False(magnet.playerHasUnlocked(player));
		player.setCounter(CrewMember.PREFIX + "engineer", 1);
		Assert.True(magnet.playerHasUnlocked(player));
		
		Assert.Equal("shield", Powerup.getIdForBonus(Powerup.Type.ShieldRecharge));
		Assert.Equal(string.Empty, Powerup.getIdForBonus(Powerup.Type.Invulnerability));
		Assert.Equal("shield", Powerup.getIdForCrew("medic"));
		Assert.Equal(string.Empty, Powerup.getIdForCrew("pilot"));
	}
}
