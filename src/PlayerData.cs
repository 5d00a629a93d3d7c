using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's saved data. Each property reads and writes PlayerPrefs under its own name, so a
/// value is saved as soon as it is set and read back at the next start.
/// </summary>
public class PlayerData : DRAVATROSingletone<PlayerData>
{
	// 9999999, 99999 and 2015010100 are the never-recorded markers that GameScenario.Init checks for.
	public int FirstPlayedVersionBuild
	{
		get{ return PlayerPrefs.GetInt("FirstPlayedVersionBuild", 9999999); }
		set{ PlayerPrefs.SetInt("FirstPlayedVersionBuild", value); }
	}

	public int FirstPlayedVersion
	{
		get{ return PlayerPrefs.GetInt("FirstPlayedVersion", 99999); }
		set{ PlayerPrefs.SetInt("FirstPlayedVersion", value); }
	}

	public int FirstPlayedDate
	{
		get{ return PlayerPrefs.GetInt("FirstPlayedDate", 2015010100); }
		set{ PlayerPrefs.SetInt("FirstPlayedDate", value); }
	}

	public int SoftwareVersion
	{
		get{ return PlayerPrefs.GetInt("SoftwareVersion", 0); }
		set{ PlayerPrefs.SetInt("SoftwareVersion", value); }
	}

	public int LastModeType
	{
		get{ return PlayerPrefs.GetInt("LastModeType", 0); }
		set{ PlayerPrefs.SetInt("LastModeType", value); }
	}

	public int LastWayType
	{
		get{ return PlayerPrefs.GetInt("LastWayType", 0); }
		set{ PlayerPrefs.SetInt("LastWayType", value); }
	}

	public int LastMultiRaceType
	{
		get{ return PlayerPrefs.GetInt("LastMultiRaceType", 0); }
		set{ PlayerPrefs.SetInt("LastMultiRaceType", value); }
	}

	public int LastTimeOfDay
	{
		get{ return PlayerPrefs.GetInt("LastTimeOfDay", 0); }
		set{ PlayerPrefs.SetInt("LastTimeOfDay", value); }
	}

	// The first car is free and always owned, so it is the selected one until another is chosen.
	public string SelectedVehicleName
	{
		get{ return PlayerPrefs.GetString("SelectedVehicleName", "smart_fortwo"); }
		set{ PlayerPrefs.SetString("SelectedVehicleName", value); }
	}

	public string LastLevel
	{
		get{ return PlayerPrefs.GetString("LastLevel", ""); }
		set{ PlayerPrefs.SetString("LastLevel", value); }
	}

	public float TrafficDensity
	{
		get{ return PlayerPrefs.GetFloat("TrafficDensity", 0f); }
		set{ PlayerPrefs.SetFloat("TrafficDensity", value); }
	}

	public bool AutomaticTransmission
	{
		get{ return PlayerPrefs.GetInt("AutomaticTransmission", 0) == 1; }
		set{ PlayerPrefs.SetInt("AutomaticTransmission", value ? 1 : 0); }
	}

	/// <summary>
	/// One car of the database, kept under its index. Price and UpgradeCost are set at every start;
	/// Owned and the colour thumb positions are saved under keys made from the car's name.
	/// </summary>
	public class VehicleInfo
	{
		private static Dictionary<int, VehicleInfo> mByIndex = new Dictionary<int, VehicleInfo>();

		string mName;
		public int Price;
		public int UpgradeCost;

		public static VehicleInfo CreateVehicleInfoInstance(string name, int index)
		{
			VehicleInfo vi = new VehicleInfo();
			vi.mName = name;
			mByIndex[index] = vi;
			return vi;
		}

		public static VehicleInfo GetVehicleInfoByIndex(int index)
		{
			VehicleInfo vi;
			return mByIndex.TryGetValue(index, out vi) ? vi : null;
		}

		public bool Owned
		{
			get{ return PlayerPrefs.GetInt(mName + "_Owned", 0) == 1; }
			set{ PlayerPrefs.SetInt(mName + "_Owned", value ? 1 : 0); }
		}

		public Vector2 BodyColorThumbPos
		{
			get{ return GetPos("_BodyColorThumbPos"); }
			set{ SetPos("_BodyColorThumbPos", value); }
		}

		public Vector2 RimColorThumbPos
		{
			get{ return GetPos("_RimColorThumbPos"); }
			set{ SetPos("_RimColorThumbPos", value); }
		}

		Vector2 GetPos(string key)
		{
			return new Vector2(PlayerPrefs.GetFloat(mName + key + "_x", 0f), PlayerPrefs.GetFloat(mName + key + "_y", 0f));
		}

		void SetPos(string key, Vector2 pos)
		{
			PlayerPrefs.SetFloat(mName + key + "_x", pos.x);
			PlayerPrefs.SetFloat(mName + key + "_y", pos.y);
		}
	}

	/// <summary>
	/// One career level, kept under its index. Nothing of it is saved: GameScenario builds the
	/// database at every start.
	/// </summary>
	public class CarrierInfo
	{
		public enum ECarrierInfoType
		{
			eCheckPoint = 1,
			eTime,
			eOvertake,
		}

		private static Dictionary<int, CarrierInfo> mByIndex = new Dictionary<int, CarrierInfo>();

		public ECarrierInfoType Type;
		public int TimeSeconds;
		// Checkpoints to pass or cars to overtake; 1 for a time race.
		public int Count;
		public int Distance;
		public string Level;
		public GameScenario.ETimeOfDayType TimeOfDay;
		public GameScenario.EWayType WayType;
		public string Name;
		public int Index;
		public int Position;
		public int[] Prices = new int[3];
		public CarrierInfo Prev;
		public int PerformanceRating;

		public static CarrierInfo CreateCarrierInfoInstance(ECarrierInfoType type, int timeSeconds, int count, int distance, string level, int timeOfDay, int wayType, string name, int index, int position)
		{
			CarrierInfo ci = new CarrierInfo();
			ci.Type = type;
			ci.TimeSeconds = timeSeconds;
			ci.Count = count;
			ci.Distance = distance;
			ci.Level = level;
			ci.TimeOfDay = (GameScenario.ETimeOfDayType)timeOfDay;
			ci.WayType = (GameScenario.EWayType)wayType;
			ci.Name = name;
			ci.Index = index;
			ci.Position = position;
			mByIndex[index] = ci;
			return ci;
		}

		public static CarrierInfo GetCarrierInfoByIndex(int index)
		{
			CarrierInfo ci;
			return mByIndex.TryGetValue(index, out ci) ? ci : null;
		}

		public void SetPrices(int price0, int price1, int price2)
		{
			Prices[0] = price0;
			Prices[1] = price1;
			Prices[2] = price2;
		}
	}
}
