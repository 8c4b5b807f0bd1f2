/*
 * Checks the loader against the shipped data: the count and file order of each type's keys, names
 * read through the strings file, and the defaults for keys an entry leaves out. It also checks how
 * a sector number maps to a sector entry and a segment's difficulty bounds. The base class reloads
 * the data before each test.
 */
using Xunit;

public class LoaderTests : Loaded
{
	[Fact]
	public void loadsEveryEntryOfEveryDataClassWithLocalisedNames()
	{
		Assert.Equal(new string[] { "patrol", "salvage", "assault" }, Mission.getAllKeys());
		Assert.Equal(3, MissionStory.getAllKeys().Length);
		Assert.Equal(6, Multiplier.getAllKeys().Length);
		Assert.Equal(2, Powerup.getAllKeys().Length);
		Assert.Equal(3, SaleItem.getAllKeys().Length);
		Assert.Equal(5, GameData.getKeys(Sector.TYPE).Length);
		Assert.Equal(3, Segment.getAllKeys().Length);
		Assert.Equal(3, ShipColor.getAllKeys().Length);
		Assert.Equal(6, ShipStat.getAllKeys().Length);
		Assert.Equal(new string[] { "starter", "raider", "cruiser" }, Spaceship.getAllKeys());
		
		Assert.Equal("Sparrow", Spaceship.get("starter").name);
		Assert.Equal("Magnet", Powerup.get("magnet").name);
		Assert.Equal("Credit Pouch", SaleItem.get("credits_small").name);
		Assert.Equal(SaleItem.Category.boost, SaleItem.get("starter_pack").category);
		Assert.Equal(1.25f, Multiplier.get("credits_2").amount);
		Assert.Null(Spaceship.get("unknown"));
		Assert.Null(Mission.get("unknown"));
	}
	
	[Fact]
	public void absentKeysGiveTheDefaults()
	{
		Assert.Equal(650.0f, Sector.get(1).length);
		Assert.Equal(800.0f, Sector.get(3).length);
		Assert.Empty(Mission.get("salvage").stories);
		Assert.Empty(Spaceship.get("starter").fleetBonusDescription);
		Assert.False(Spaceship.get("starter").costPremium);
		Assert.Equal(0, Segment.get("open_space").maximumSector);
	}
	
	[Fact]
	public void sectorByNumberStepsBackPastTheHighestAndRaisesBelowTheLowest()
	{
		Assert.Equal("sector_3", Sector.get(3).id);
		// With five sectors, 7 gives sector_4 and 9 gives sector_3, stepping back from the
		// highest, while 0 is raised to sector_1.
		Assert.Equal("sector_4", Sector.get(7).id);
		Assert.Equal("sector_3", Sector.get(9).id);
		Assert.Equal("sector_1", Sector.get(0).id);
		Assert.Equal("assault", Sector.get(5).forceMission);
	}
	
	[Fact]
	public void segmentFitsInsideItsBoundsAndZeroLeavesASideOpen()
	{
		// Asteroids is valid from 2 to 4 inclusive, as 1 and 5 failing shows.
		Segment bounded = Segment.get("asteroids");
		Assert.False(bounded.validForDifficulty(1));
		Assert.True(bounded.validForDifficulty(2));
		Assert.True(bounded.validForDifficulty(4));
		Assert.False(bounded.validForDifficulty(5));
		
		// Open_space has a maximumSector of 0, which leaves no upper bound, so 99 passes;
		// core_gate has only a lower bound, above 3.
		Assert.True(Segment.get("open_space").validForDifficulty(99));
		Assert.False(Segment.get("core_gate").validForDifficulty(3));
		Assert.True(Segment.get("core_gate").validForDifficulty(99));
	}
}
