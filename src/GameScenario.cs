/*
 * Holds the current race setup as a singleton and builds a fixed catalogue of vehicles and
 * numbered "LEVEL n" entries when it is constructed. The constructor calls Init, which records
 * first-play build, version and date in PlayerData by replacing fixed marker values once, and
 * raises ShowWhatIsNew when the stored version is older than the running one. Init then fills the
 * level list and both databases and copies the persisted vehicle selection. Most properties read
 * and write PlayerData directly, but in eCARRIER mode Level, WayType and TimeOfDayType use
 * in-memory overrides. These overrides fall back to PlayerData while unset, and every Init call
 * clears them.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameScenario : DRAVATROSingletone<GameScenario> 
{
	/// <summary>
	/// Set only by Init, when the stored SoftwareVersion is older than Config.Game.SoftwareVersion
	/// and the first played version differs from the current one; nothing in this class sets it
	/// back to false.
	/// </summary>
	public bool ShowWhatIsNew;

	/// <summary>
	/// Numbering starts at 1 and the value is stored as an int through ModeType, so the integer in
	/// PlayerData.LastModeType must match these members.
	/// </summary>
	public enum EModeType
	{	
		eCARRIER = 1,
		eINFINITE,
		eTIME,
		eFREE,
		eMULTIPLAYER,
	}

	/// <summary>
	/// Starts at 1, leaving 0 unnamed; mCarrierTimeOfDayType uses 0 to mean that no eCARRIER
	/// override is set.
	/// </summary>
	public enum ETimeOfDayType
	{
		eMORNING = 1,
		eEVENING,
		eMIDNIGHT,
	}
	
	/// <summary>
	/// Starts at 1, leaving 0 unnamed; mCarrierModeWayType uses 0 to mean that no eCARRIER override
	/// is set.
	/// </summary>
	public enum EWayType
	{
		eONE_WAY = 1,
		eTWO_WAY
	}

	/// <summary>
	/// Stored as an int in PlayerData.LastMultiRaceType through MultiRaceType.
	/// </summary>
	public enum EMultiRaceType
	{
		eRANDOM = 1,
		eFRIEND
	}

	string mLevel;
	/// <summary>
	/// In-memory copy of the selected vehicle, seeded from PlayerData.SelectedVehicleName in Init;
	/// the Vehicle setter updates both.
	/// </summary>
	string mVehicle;
	/// <summary>
	/// Seeded in Init with the player's own selected vehicle and changed only through
	/// OpponentVehicle; it is never written to PlayerData.
	/// </summary>
	string mOpponentVehicle;
	/// <summary>
	/// Vehicle names in creation order; each position equals the index passed to
	/// CreateVehicleInfoInstance, so GetVehicleIndex returns that index.
	/// </summary>
	List<string> mVehicleList;
	/// <summary>
	/// Three scene names, so GetLevelIndex yields Highway 0, Desert 1, City 2 and -1 for anything
	/// else.
	/// </summary>
	List<string> mLevelList;
	/// <summary>
	/// Set at the end of the first Init; later calls stop after clearing the eCARRIER overrides.
	/// </summary>
	bool mInitiated;
	/// <summary>
	/// Density used in every mode except eFREE, which reads the persisted value instead.
	/// </summary>
	float mTrafficDensity = 10;
	/// <summary>
	/// 0 is not an EWayType member and means no eCARRIER override, so WayType falls back to
	/// PlayerData.LastWayType.
	/// </summary>
	EWayType mCarrierModeWayType = 0;
	/// <summary>
	/// 0 is not an ETimeOfDayType member and means no eCARRIER override, so TimeOfDayType falls
	/// back to PlayerData.LastTimeOfDay.
	/// </summary>
	ETimeOfDayType mCarrierTimeOfDayType = 0;

	/// <summary>
	/// Keys run "LEVEL 1" to "LEVEL 50"; Dictionary.Add throws on a repeated key, so each name
	/// built in CreateCarrierModeDatabase must differ.
	/// </summary>
	private Dictionary<string, PlayerData.CarrierInfo> mCarrierModesByName;

	/// <summary>
	/// Running Init here makes the databases exist as soon as the singleton is created, so
	/// PlayerData.Instance must already be usable at that moment.
	/// </summary>
	public GameScenario() : base()
	{	
		Init();
	}

	/// <summary>
	/// Starts at the same value Init compares FirstPlayedDate against, and is replaced by
	/// Common.GetDate() on the first Init.
	/// </summary>
	private int TodayDate = 2015010100;

	/// <summary>
	/// Order matters: the eCARRIER overrides are cleared before the guard so that every call resets
	/// them, while the rest runs only once per instance.
	/// </summary>
	public void Init()
	{
		// Clearing these makes Level, WayType and TimeOfDayType return the persisted PlayerData
		// values until something sets them again in eCARRIER mode.
		mCarrierModeLevel = string.Empty;
		mCarrierModeWayType = 0;
		mCarrierTimeOfDayType = 0;

		if (mInitiated) return;
		
		bool firstTime = false;

		// The build number still holds its marker value only if it was never recorded, so it is
		// overwritten with the current build exactly once.
		if (PlayerData.Instance.FirstPlayedVersionBuild == 9999999)
			PlayerData.Instance.FirstPlayedVersionBuild = Config.Game.SoftwareVersionBuild;

		// firstTime is true only on the run that records FirstPlayedVersion; it decides whether
		// the vehicle builder assigns thumbnail positions.
		if (PlayerData.Instance.FirstPlayedVersion == 99999)
		{
			PlayerData.Instance.FirstPlayedVersion = Config.Game.SoftwareVersion;
			firstTime = true;
		}

		// FirstPlayedDate is replaced only while it still equals the marker, so later runs keep
		// the first recorded date.
		TodayDate = Common.GetDate();
		if (PlayerData.Instance.FirstPlayedDate == 2015010100)
			PlayerData.Instance.FirstPlayedDate = TodayDate;

		// Example: stored 3, current 4, first played 2 gives SoftwareVersion 4 and ShowWhatIsNew
		// true. On a fresh install FirstPlayedVersion was just set to the current version, so the
		// flag stays false.
		if (PlayerData.Instance.SoftwareVersion < Config.Game.SoftwareVersion) 
		{
			PlayerData.Instance.SoftwareVersion = Config.Game.SoftwareVersion;
			if (PlayerData.Instance.FirstPlayedVersion != Config.Game.SoftwareVersion)
				ShowWhatIsNew = true;
		}
		
		// The insertion order here fixes the indices returned by GetLevelIndex.
		mLevelList = new List<string>();
		mLevelList.Add("Highway");
		mLevelList.Add("Desert");
		mLevelList.Add("City");

		mLevel = string.Empty;

		CreateVehicleDatabase(firstTime);
		CreateCarrierModeDatabase(firstTime);

		// Both the player and opponent start with the persisted selection; OpponentVehicle must be
		// set separately to differ.
		mOpponentVehicle = PlayerData.Instance.SelectedVehicleName;
		mVehicle = PlayerData.Instance.SelectedVehicleName;
		mInitiated = true;
	}

	/// <summary>
	/// Builds 50 entries, one per block, each with a type, three numbers, a scene name, two small
	/// numbers, its name, index, and a last argument equal to index minus one. From the second
	/// entry on, Prev is looked up with GetCarrierInfoByIndex(index-1), so each block depends on
	/// the one before it having been created in this same pass. Across the blocks,
	/// PerformanceRating never decreases from 90 to 400, and the first SetPrices argument rises in
	/// equal pairs from 200 to 40000.
	/// </summary>
	private void CreateCarrierModeDatabase(bool firstRunOnDevice)
	{
		mCarrierModesByName = new Dictionary<string, PlayerData.CarrierInfo>();

		// index starts at 1, so names run "LEVEL 1" to "LEVEL 50" while the last constructor
		// argument runs 0 to 49.
		int index=1;
		string name = "LEVEL "+index.ToString();
		// The first entry gets no Prev, so it is the only one in the chain without a predecessor.
		PlayerData.CarrierInfo ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 35, 2, 1200, "City", 1, 1, name, index, 0);
		ci.SetPrices(200, 1, 10);
		ci.PerformanceRating = 90;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 30, 2, 1200, "Desert", 2, 1, name, index, 1);
		ci.SetPrices(200, 1, 10);
		// Example: here index is 2, so Prev is the entry created with index 1, that is "LEVEL 1".
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 100;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 25, 2, 1200, "Highway", 1, 2, name, index, 2);
		ci.SetPrices(300, 1, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 110;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 25, 3, 1200, "City", 3, 1, name, index, 3);
		ci.SetPrices(300, 1, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 120;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		// The first eTime entry; every eTime entry in this method passes 1 as its second number,
		// while eCheckPoint and eOvertake entries pass larger values.
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 110, 1, 4000, "Highway", 1, 1, name, index, 4);
		ci.SetPrices(400, 1, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 130;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		// The first eOvertake entry; its second number, 10, is the lowest among the eOvertake
		// entries, and those values rise to 130 by the last one.
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 50, 10, 4000, "Highway", 2, 1, name, index, 5);
		ci.SetPrices(400, 1, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 140;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 105, 1, 4000, "Desert", 1, 2, name, index, 6);
		ci.SetPrices(500, 1, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 160;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 100, 1, 4000, "City", 2, 2, name, index, 7);
		// The second SetPrices argument steps from 1 to 2 here and rises to 7 by the end. The
		// third steps from 10 to 12 at "LEVEL 14", then to 15 and 20 in later blocks.
		ci.SetPrices(500, 2, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 160;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 50, 15, 5000, "Highway", 1, 1, name, index, 8);
		ci.SetPrices(750, 2, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 170;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 60, 20, 5000, "Desert", 1, 1, name, index, 9);
		ci.SetPrices(750, 2, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 170;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 115, 1, 5000, "Desert", 3, 1, name, index, 10);
		ci.SetPrices(1000, 3, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 190;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 110, 1, 5000, "City", 1, 2, name, index, 11);
		ci.SetPrices(1000, 3, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 190;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 95, 30, 5000, "Desert", 1, 1, name, index, 12);
		ci.SetPrices(1250, 3, 10);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 190;
		mCarrierModesByName.Add(name, ci);

		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 125, 1, 6000, "Desert", 3, 2, name, index, 13);
		// The third SetPrices argument steps from 10 to 12 starting with this entry.
		ci.SetPrices(1250, 3, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 200;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 28, 3, 1600, "Highway", 2, 2, name, index, 14);
		ci.SetPrices(1500, 3, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 200;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 27, 3, 1600, "City", 3, 1, name, index, 15);
		ci.SetPrices(1500, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 210;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 90, 30, 2400, "City", 2, 1, name, index, 16);
		ci.SetPrices(2000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 210;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 38, 3, 2400, "City", 1, 1, name, index, 17);
		ci.SetPrices(2000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 210;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 37, 3, 2400, "Desert", 2, 2, name, index, 18);
		ci.SetPrices(2500, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 220;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 100, 1, 5000, "Highway", 1, 1, name, index, 19);
		ci.SetPrices(2500, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 230;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 130, 1, 7000, "Highway", 1, 2, name, index, 20);
		ci.SetPrices(3000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 230;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 95, 1, 5000, "City", 1, 2, name, index, 21);
		ci.SetPrices(3000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 240;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 125, 1, 7000, "City", 3, 2, name, index, 22);
		ci.SetPrices(4000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 240;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		// This overtake level passes a distance of 1 where most levels pass 1200 to 15000;
		// several later overtake levels do the same.
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 115, 40, 1, "Desert", 1, 1, name, index, 23);
		ci.SetPrices(4000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 250;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 125, 45, 2400, "Highway", 1, 1, name, index, 24);
		ci.SetPrices(5000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 250;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 35, 4, 2400, "Desert", 2, 2, name, index, 25);
		ci.SetPrices(5000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 260;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		// Another eOvertake entry passing 1 where the checkpoint and timed entries pass thousands.
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 130, 50, 1, "Highway", 1, 1, name, index, 26);
		ci.SetPrices(6000, 4, 12);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 260;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 125, 50, 1, "Desert", 1, 1, name, index, 27);
		ci.SetPrices(6000, 5, 15);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 270;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 34, 4, 2400, "Highway", 3, 2, name, index, 28);
		ci.SetPrices(8000, 5, 15);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 270;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 33, 4, 2400, "City", 2, 2, name, index, 29);
		ci.SetPrices(8000, 5, 15);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 280;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 32, 4, 2400, "Desert", 3, 2, name, index, 30);
		ci.SetPrices(10000, 5, 15);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 290;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 90, 1, 5000, "Highway", 2, 2, name, index, 31);
		ci.SetPrices(10000, 5, 15);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 290;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 180, 80, 1, "Highway", 1, 1, name, index, 32);
		ci.SetPrices(12500, 5, 15);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 290;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 190, 85, 1, "City", 1, 1, name, index, 33);
		ci.SetPrices(12500, 5, 15);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 300;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 135, 1, 8000, "Desert", 2, 2, name, index, 34);
		// The second SetPrices argument becomes 6 and the third 20 from this entry on.
		ci.SetPrices(15000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 310;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 31, 4, 2400, "City", 2, 2, name, index, 35);
		ci.SetPrices(15000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 320;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 130, 1, 8000, "Desert", 1, 1, name, index, 36);
		ci.SetPrices(17500, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 330;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 30, 4, 2400, "Highway", 1, 1, name, index, 37);
		ci.SetPrices(17500, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 340;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 195, 90, 1, "Highway", 1, 1, name, index, 38);
		ci.SetPrices(20000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 340;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 115, 1, 7000, "Desert", 2, 2, name, index, 39);
		ci.SetPrices(20000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 350;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 150, 1, 10000, "Desert", 1, 2, name, index, 40);
		ci.SetPrices(22500, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 350;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 145, 1, 10000, "City", 2, 1, name, index, 41);
		ci.SetPrices(22500, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 360;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		// Both small scene numbers here are 3 and 1, like the next entry; most eOvertake entries
		// pass 1 and 1.
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 210, 100, 1, "Highway", 3, 1, name, index, 42);
		ci.SetPrices(25000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 370;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 230, 110, 1, "City", 3, 1, name, index, 43);
		ci.SetPrices(25000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 370;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 37, 4, 3200, "Desert", 2, 2, name, index, 44);
		ci.SetPrices(30000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 370;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 36, 4, 3200, "Desert", 3, 1, name, index, 45);
		ci.SetPrices(30000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 370;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 35, 4, 3200, "Highway", 1, 2, name, index, 46);
		ci.SetPrices(35000, 6, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 380;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 245, 120, 1, "Highway", 1, 1, name, index, 47);
		ci.SetPrices(35000, 7, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 390;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eOvertake, 260, 130, 1, "City", 1, 1, name, index, 48);
		ci.SetPrices(40000, 7, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 390;
		mCarrierModesByName.Add(name, ci); 
		
		index++;
		name = "LEVEL "+index.ToString();
		// Last entry, index 50; it has the highest rating, 400, and the largest third number in
		// the method, 15000.
		ci = PlayerData.CarrierInfo.CreateCarrierInfoInstance(PlayerData.CarrierInfo.ECarrierInfoType.eTime, 195, 1, 15000, "City", 3, 2, name, index, 49);
		ci.SetPrices(40000, 7, 20);
		ci.Prev = PlayerData.CarrierInfo.GetCarrierInfoByIndex(index-1);
		ci.PerformanceRating = 400;
		mCarrierModesByName.Add(name, ci); 

	}

	/// <summary>
	/// List.IndexOf gives -1 for a name not among the three scenes; callers must handle that value.
	/// </summary>
	public int GetLevelIndex(string name)
	{
		return mLevelList.IndexOf(name);
	}

	/// <summary>
	/// Returns -1 for a name that CreateVehicleDatabase did not add.
	/// </summary>
	public int GetVehicleIndex(string name)
	{
		return mVehicleList.IndexOf(name);
	}

	/// <summary>
	/// Registers 12 vehicles with indices 0 to 11 and rising prices and upgrade costs. Thumbnail
	/// positions are assigned only when firstRunOnDevice is true, so later runs leave them as
	/// CreateVehicleInfoInstance returns them. Every vehicle gets the same RimColorThumbPos.
	/// </summary>
	private void CreateVehicleDatabase(bool firstRunOnDevice)
	{
		mVehicleList = new List<string>(); 
		
		string name = "smart_fortwo";
		mVehicleList.Add(name);

		PlayerData.VehicleInfo vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 0);
		// Price 0 for the first vehicle, which is also the only one this method marks as owned.
		vi.Price = 0; vi.UpgradeCost = 50;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector2(-119.93f, 11.92f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		// Outside the firstRunOnDevice check, so Owned is set to true on every Init that reaches
		// this method.
		vi.Owned = true;
		
		name = "FordFiesta";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 1);
		vi.Price = 5000; vi.UpgradeCost = 60;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector2(-75.95f, -1.73f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
	
		name = "VWScirocco";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 2);
		vi.Price = 22000; vi.UpgradeCost = 200;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector2(-35.01f, -129.14f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		name = "MiniCooper";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 3);
		vi.Price = 35000; vi.UpgradeCost = 300;
		if (firstRunOnDevice)
		{
			// A Vector3 is assigned here. The property is a Vector2, so Unity converts it
			// implicitly and drops z; the z of 48 given for the car below is lost the same way.
			vi.BodyColorThumbPos = new Vector3(-210f, -18.42f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		name = "SeatLeonFR";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 4);
		vi.Price = 68000; vi.UpgradeCost = 600;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector3(-54.73f, -24f, 48f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		name = "bmw_1";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 5);
		vi.Price = 110000; vi.UpgradeCost = 1000;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector2(-156.31f, -18.41f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		name = "RenaultMeganeCoupe";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 6);
		vi.Price = 195000; vi.UpgradeCost = 2000;
		if (firstRunOnDevice)
		{	
			vi.BodyColorThumbPos = new Vector2(-112.7f, -5.61f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		name = "ChevroletCamaro";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 7);
		vi.Price = 260000; vi.UpgradeCost = 2500;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector2(-210f, -36.6f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		name = "MitsubishiLancerEvoX";
		mVehicleList.Add(name);
		
		// Same BodyColorThumbPos as the previous vehicle, (-210, -36.6).
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 8);
		vi.Price = 295000; vi.UpgradeCost = 3000;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector2(-210f, -36.6f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		name = "FordFocusRS";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 9);
		vi.Price = 410000; vi.UpgradeCost = 4000;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector2(81.7f, -10.71f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		name = "BMW_M4";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 10);
		vi.Price = 590000; vi.UpgradeCost = 6000;
		if (firstRunOnDevice)
		{
			vi.BodyColorThumbPos = new Vector2(89.32f, -4.76f);
			vi.RimColorThumbPos = new Vector2(-41f, -134.5f);
		}
		
		// Last vehicle, index 11, with the highest price and upgrade cost in the list.
		name = "Porche911";
		mVehicleList.Add(name);
		vi = PlayerData.VehicleInfo.CreateVehicleInfoInstance(name, 11);
		vi.Price = 810000; vi.UpgradeCost = 8000;
		if (firstRunOnDevice)
		{
		vi.BodyColorThumbPos = new Vector2(-95.67f, 22.54f);
		vi.RimColorThumbPos = new Vector2(-41f, -134.5f);

		}		
	}

	/// <summary>
	/// Backed directly by PlayerData.LastModeType with no range check. Level, WayType,
	/// TimeOfDayType and TrafficDensity branch on it, so changing the mode changes where those read
	/// and write.
	/// </summary>
	public EModeType ModeType
	{
		get{ return (EModeType)PlayerData.Instance.LastModeType; }
		set{ PlayerData.Instance.LastModeType = (int)value; }
	}

	/// <summary>
	/// Empty means no eCARRIER override, which makes Level fall back to PlayerData.LastLevel.
	/// </summary>
	private string mCarrierModeLevel = string.Empty;
	/// <summary>
	/// Example: in eCARRIER with no override and LastLevel "City", get returns "City". Setting
	/// "Desert" makes get return "Desert" while LastLevel stays "City"; switching to eFREE returns
	/// "City" again, and setting an empty string in eCARRIER clears the override.
	/// </summary>
	public string Level
	{
		get
		{ 
			if (ModeType == EModeType.eCARRIER)
			{
				if (mCarrierModeLevel != string.Empty) return mCarrierModeLevel;
			}

			return PlayerData.Instance.LastLevel; 
		}
		set
		{ 
			if (ModeType == EModeType.eCARRIER)
				mCarrierModeLevel = value; 
			else
				PlayerData.Instance.LastLevel = value; 
		}
	}

	/// <summary>
	/// Same pattern as Level, using 0 as the unset override. A value set in eCARRIER mode never
	/// reaches PlayerData.LastWayType.
	/// </summary>
	public EWayType WayType
	{
		get
		{
			if (ModeType == EModeType.eCARRIER)
			{
				if (mCarrierModeWayType != 0) return mCarrierModeWayType;
			}

			return (EWayType)PlayerData.Instance.LastWayType; 
		}
		set
		{ 
			if (ModeType == EModeType.eCARRIER)
				mCarrierModeWayType = value;
			else
				PlayerData.Instance.LastWayType = (int)value; 
		}
	}

	/// <summary>
	/// Stored as an int with no check, so a value outside the enum reads back as an unnamed
	/// EMultiRaceType.
	/// </summary>
	public EMultiRaceType MultiRaceType
	{
		get{ return (EMultiRaceType)PlayerData.Instance.LastMultiRaceType; }
		set{ PlayerData.Instance.LastMultiRaceType = (int)value; }
	}

	/// <summary>
	/// Same pattern as WayType; setting 0 in eCARRIER mode clears the override so the persisted
	/// LastTimeOfDay is returned.
	/// </summary>
	public ETimeOfDayType TimeOfDayType
	{
		get
		{
			if (ModeType == EModeType.eCARRIER)
			{
				if (mCarrierTimeOfDayType != 0) return mCarrierTimeOfDayType;
			}

			return (ETimeOfDayType)PlayerData.Instance.LastTimeOfDay;
		}
		set
		{ 
			if (ModeType == EModeType.eCARRIER)
				mCarrierTimeOfDayType = value;
			else
				PlayerData.Instance.LastTimeOfDay = (int)value;
		}
	}

	/// <summary>
	/// Example: in eTIME, setting 5 changes only the field, so get returns 5 while PlayerData keeps
	/// its value. In eFREE the setter writes both, but get reads only PlayerData.
	/// </summary>
	public float TrafficDensity
	{
		get
		{ 
			if (ModeType == EModeType.eFREE)
				return PlayerData.Instance.TrafficDensity;

			return mTrafficDensity;
		}
		set
		{ 
			mTrafficDensity = value; 
			if (ModeType == EModeType.eFREE)
				PlayerData.Instance.TrafficDensity = value;
		}
	}

	public bool AutomaticTransmission
	{
		get{ return PlayerData.Instance.AutomaticTransmission; }
		set{ PlayerData.Instance.AutomaticTransmission = value; }
	}

	/// <summary>
	/// Held only in memory; Init does not reset it, so it keeps the last assigned value and starts
	/// false.
	/// </summary>
	public bool UseNitro { get; set; }

	/// <summary>
	/// The setter also persists the choice, so the next Init seeds both Vehicle and OpponentVehicle
	/// with it.
	/// </summary>
	public string Vehicle
	{
		get{ return mVehicle; }
		set
		{ 
			mVehicle = value;
			PlayerData.Instance.SelectedVehicleName = mVehicle; 
		}
	}

	/// <summary>
	/// Not persisted; each new instance starts with the player's selected vehicle.
	/// </summary>
	public string OpponentVehicle
	{
		get{ return mOpponentVehicle; }
		set{ mOpponentVehicle = value; }
	}

	/// <summary>
	/// Returns the list itself, so a caller that changes it also changes what GetVehicleIndex
	/// reports.
	/// </summary>
	public List<string> GetVehicleList()
	{
		return mVehicleList;
	}
}
