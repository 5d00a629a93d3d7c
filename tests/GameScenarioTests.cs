/*
 * Checks GameScenario's start-up and settings through PlayerData and the PlayerPrefs file. The
 * constructor empties PlayerPrefs so each test begins as a fresh install. Each further new
 * GameScenario() plays the next launch and reads what earlier ones saved. The car and career
 * dictionaries are static, so tests read them back through their lookups after each start.
 */
using System;
using UnityEngine;
using Xunit;

// GameScenario, PlayerData and PlayerPrefs are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the game does on a new install; a second new GameScenario() is the next start.
public class GameScenarioTests
{
	GameScenario mScenario;

	public GameScenarioTests()
	{
		// This has to run before the GameScenario is built, because the first test expects that
		// constructor to record a first run on an empty store.
		PlayerPrefs.DeleteAll();
		mScenario = new GameScenario();
	}

	[Fact]
	public void FirstRunIsRecordedAndOnlyAnUpdateShowsWhatIsNew()
	{
		PlayerData pd = PlayerData.Instance;
		Assert.False(mScenario.ShowWhatIsNew);
		Assert.Equal(Config.Game.SoftwareVersion, pd.FirstPlayedVersion);
		Assert.Equal(Config.Game.SoftwareVersionBuild, pd.FirstPlayedVersionBuild);
		// Only yyyyMMdd is compared, since the hour digits can change between the constructor and
		// this line; for 2016020300 the prefix is 20160203.
		Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), pd.FirstPlayedDate.ToString().Substring(0, 8));
		Assert.False(new GameScenario().ShowWhatIsNew);

		// The chained assignment sets both stored versions to 99, one below the build's 100, as
		// for a player coming from an older build; the next start should report something new,
		// raise SoftwareVersion to 100 and keep the first-played values.
		pd.FirstPlayedVersion = pd.SoftwareVersion = Config.Game.SoftwareVersion - 1;
		pd.FirstPlayedDate = 2016020300;
		Assert.True(new GameScenario().ShowWhatIsNew);
		Assert.Equal(Config.Game.SoftwareVersion, pd.SoftwareVersion);
		Assert.Equal(Config.Game.SoftwareVersion - 1, pd.FirstPlayedVersion);
		Assert.Equal(2016020300, pd.FirstPlayedDate);

		// A stored version above the build's, 101, shows nothing new and is left as it is rather
		// than lowered.
		pd.SoftwareVersion = Config.Game.SoftwareVersion + 1;
		Assert.False(new GameScenario().ShowWhatIsNew);
		Assert.Equal(Config.Game.SoftwareVersion + 1, pd.SoftwareVersion);
	}

	[Fact]
	public void CarsAreKeptUnderTheirListIndex()
	{
		Assert.Equal(12, mScenario.GetVehicleList().Count);
		Assert.Equal(-1, mScenario.GetVehicleIndex("Trabant"));
		PlayerData.VehicleInfo m4 = PlayerData.VehicleInfo.GetVehicleInfoByIndex(mScenario.GetVehicleIndex("BMW_M4"));
		Assert.Equal(590000, m4.Price);
		Assert.Equal(6000, m4.UpgradeCost);
		Assert.False(m4.Owned);
		// Prices rise strictly with the index, so index 0 is the cheapest car, the free one.
		for (int i = 1; i < 12; i++)
			Assert.True(PlayerData.VehicleInfo.GetVehicleInfoByIndex(i).Price > PlayerData.VehicleInfo.GetVehicleInfoByIndex(i - 1).Price);

		PlayerData.VehicleInfo free = PlayerData.VehicleInfo.GetVehicleInfoByIndex(0);
		Assert.Equal(0, free.Price);
		Assert.True(free.Owned);
		// MiniCooper's Vector3 is stored without its z.
		Assert.Equal(new Vector2(-210f, -18.42f), PlayerData.VehicleInfo.GetVehicleInfoByIndex(3).BodyColorThumbPos);

		// A later start leaves stored thumb positions alone, but the first car is owned again.
		m4.BodyColorThumbPos = new Vector2(1f, 2f);
		free.Owned = false;
		new GameScenario();
		// Index 10 is read here for the car written through m4, so this relies on
		// GetVehicleIndex("BMW_M4") being 10.
		Assert.Equal(new Vector2(1f, 2f), PlayerData.VehicleInfo.GetVehicleInfoByIndex(10).BodyColorThumbPos);
		Assert.True(PlayerData.VehicleInfo.GetVehicleInfoByIndex(0).Owned);
	}

	[Fact]
	public void CareerLevelsAreChainedInOrder()
	{
		PlayerData.CarrierInfo ci = PlayerData.CarrierInfo.GetCarrierInfoByIndex(1);
		Assert.Null(ci.Prev);
		Assert.Equal(90, ci.PerformanceRating);
		for (int i = 2; i <= 50; i++)
		{
			ci = PlayerData.CarrierInfo.GetCarrierInfoByIndex(i);
			Assert.Equal("LEVEL " + i, ci.Name);
			Assert.Equal(i, ci.Index);
			// Position is the index minus one, so level 2 sits at position 1.
			Assert.Equal(i - 1, ci.Position);
			Assert.Same(PlayerData.CarrierInfo.GetCarrierInfoByIndex(i - 1), ci.Prev);
			// Ratings never fall along the chain, from 90 at level 1 up to 400 at level 50.
			Assert.True(ci.PerformanceRating >= ci.Prev.PerformanceRating);
			// Every career level has to name a track that GetLevelIndex knows.
			Assert.NotEqual(-1, mScenario.GetLevelIndex(ci.Level));
		}
		Assert.Null(PlayerData.CarrierInfo.GetCarrierInfoByIndex(51));

		ci = PlayerData.CarrierInfo.GetCarrierInfoByIndex(6);
		Assert.Equal(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, ci.Type);
		// Comparing two object arrays lets one assert cover six fields, each element compared with
		// Equals after boxing.
		Assert.Equal(new object[] { 50, 10, 4000, "Highway", GameScenario.ETimeOfDayType.eEVENING, GameScenario.EWayType.eONE_WAY },
			new object[] { ci.TimeSeconds, ci.Count, ci.Distance, ci.Level, ci.TimeOfDay, ci.WayType });
		ci = PlayerData.CarrierInfo.GetCarrierInfoByIndex(50);
		Assert.Equal(PlayerData.CarrierInfo.ECarrierInfoType.eTime, ci.Type);
		Assert.Equal(new[] { 40000, 7, 20 }, ci.Prices);
		Assert.Equal(400, ci.PerformanceRating);
	}

	[Fact]
	public void TracksAreIndexedInListOrder()
	{
		Assert.Equal(0, mScenario.GetLevelIndex("Highway"));
		Assert.Equal(1, mScenario.GetLevelIndex("Desert"));
		Assert.Equal(2, mScenario.GetLevelIndex("City"));
		Assert.Equal(-1, mScenario.GetLevelIndex("Moon"));
	}

	[Fact]
	public void CareerOverridesAreHeldInMemoryOnly()
	{
		// In free mode these choices are saved, as the PlayerData checks further down show.
		mScenario.ModeType = GameScenario.EModeType.eFREE;
		mScenario.Level = "Desert";
		mScenario.WayType = GameScenario.EWayType.eTWO_WAY;
		mScenario.TimeOfDayType = GameScenario.ETimeOfDayType.eMIDNIGHT;

		// Switching to career mode still reads Desert; the values set after it stay on this object
		// and leave LastLevel and LastWayType as they were.
		mScenario.ModeType = GameScenario.EModeType.eCARRIER;
		Assert.Equal("Desert", mScenario.Level);
		mScenario.Level = "City";
		mScenario.WayType = GameScenario.EWayType.eONE_WAY;
		mScenario.TimeOfDayType = GameScenario.ETimeOfDayType.eMORNING;
		Assert.Equal("City", mScenario.Level);
		Assert.Equal(GameScenario.EWayType.eONE_WAY, mScenario.WayType);
		Assert.Equal(GameScenario.ETimeOfDayType.eMORNING, mScenario.TimeOfDayType);
		Assert.Equal("Desert", PlayerData.Instance.LastLevel);
		Assert.Equal((int)GameScenario.EWayType.eTWO_WAY, PlayerData.Instance.LastWayType);

		// A zero WayType and an empty Level read back the saved free-mode values, eTWO_WAY and
		// Desert.
		mScenario.WayType = 0;
		Assert.Equal(GameScenario.EWayType.eTWO_WAY, mScenario.WayType);
		mScenario.Level = string.Empty;
		Assert.Equal("Desert", mScenario.Level);

		mScenario.Level = "City";
		// Init drops the career-mode values, so Desert and eMIDNIGHT come back from the store.
		mScenario.Init();
		Assert.Equal("Desert", mScenario.Level);
		Assert.Equal(GameScenario.ETimeOfDayType.eMIDNIGHT, mScenario.TimeOfDayType);
	}

	[Fact]
	public void TrafficDensityIsSavedInFreeModeOnly()
	{
		// Outside free mode density starts at 10 and a set value stays on the object, leaving the
		// saved density at its default 0.
		mScenario.ModeType = GameScenario.EModeType.eTIME;
		Assert.Equal(10f, mScenario.TrafficDensity);
		mScenario.TrafficDensity = 40f;
		Assert.Equal(40f, mScenario.TrafficDensity);
		Assert.Equal(0f, PlayerData.Instance.TrafficDensity);

		mScenario.ModeType = GameScenario.EModeType.eFREE;
		mScenario.TrafficDensity = 25f;
		GameScenario next = new GameScenario();
		Assert.Equal(25f, next.TrafficDensity);

		// In time mode the new object reads 10 again, while the first object still holds 25, so
		// each GameScenario keeps its own value.
		next.ModeType = GameScenario.EModeType.eTIME;
		Assert.Equal(10f, next.TrafficDensity);
		Assert.Equal(25f, mScenario.TrafficDensity);
	}

	[Fact]
	public void PlayersCarIsSavedAndTheOpponentStartsWithIt()
	{
		Assert.Equal("smart_fortwo", mScenario.Vehicle);
		mScenario.Vehicle = "BMW_M4";
		mScenario.OpponentVehicle = "Porche911";
		mScenario.UseNitro = true;

		// Only the player's car survives the restart: the opponent starts as that same car and
		// nitro is off again.
		GameScenario next = new GameScenario();
		Assert.Equal("BMW_M4", next.Vehicle);
		Assert.Equal("BMW_M4", next.OpponentVehicle);
		Assert.False(next.UseNitro);
	}
}
