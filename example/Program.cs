// Does the engine's part: creates GameScenario, hands it the player's choices from the arguments
// (name=value, or "init" to run Init again) and prints what the game then holds.
using System;
using System.Globalization;

public static class Program
{
	public static void Main(string[] args)
	{
		// float.Parse for density and the numbers printed below follow the current culture, so
		// fixing it to the invariant one makes "0.5" parse and print the same on every machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		GameScenario gs = GameScenario.Instance;

		foreach (string arg in args)
		{
			// Arguments are applied left to right, so an init placed between them runs after the
			// earlier values are set and before the later ones.
			if (arg == "init") { gs.Init(); continue; }
			// The split keeps any further '=' in the value; an argument without '=' gets an empty
			// value, which the int, float and bool parses reject, while level, vehicle and
			// opponent take it as it is.
			string[] pair = arg.Split('=', 2);
			string value = pair.Length == 2 ? pair[1] : "";
			switch (pair[0])
			{
				// An enum cast checks nothing, so mode=7 is stored even if no member has the value
				// 7.
				case "mode": gs.ModeType = (GameScenario.EModeType)int.Parse(value); break;
				case "level": gs.Level = value; break;
				case "way": gs.WayType = (GameScenario.EWayType)int.Parse(value); break;
				case "time": gs.TimeOfDayType = (GameScenario.ETimeOfDayType)int.Parse(value); break;
				case "multi": gs.MultiRaceType = (GameScenario.EMultiRaceType)int.Parse(value); break;
				case "density": gs.TrafficDensity = float.Parse(value); break;
				case "automatic": gs.AutomaticTransmission = bool.Parse(value); break;
				case "nitro": gs.UseNitro = bool.Parse(value); break;
				case "vehicle": gs.Vehicle = value; break;
				case "opponent": gs.OpponentVehicle = value; break;
				// Exit code 2 ends the run before anything is printed.
				default: Console.Error.WriteLine("unknown argument: " + arg); Environment.Exit(2); break;
			}
		}

		PlayerData pd = PlayerData.Instance;
		Console.WriteLine("ShowWhatIsNew={0} FirstPlayedVersion={1} FirstPlayedVersionBuild={2} FirstPlayedDate={3}", gs.ShowWhatIsNew, pd.FirstPlayedVersion, pd.FirstPlayedVersionBuild, pd.FirstPlayedDate);
		foreach (string name in gs.GetVehicleList())
		{
			// The car's list index is the key its VehicleInfo is stored under.
			int index = gs.GetVehicleIndex(name);
			PlayerData.VehicleInfo vi = PlayerData.VehicleInfo.GetVehicleInfoByIndex(index);
			Console.WriteLine("car {0} {1}: price={2} upgrade={3} owned={4} body={5} rim={6}", index, name, vi.Price, vi.UpgradeCost, vi.Owned, vi.BodyColorThumbPos, vi.RimColorThumbPos);
		}
		// Career levels are keyed 1 to 50; the first has no Prev and prints none.
		for (int i = 1; i <= 50; i++)
		{
			PlayerData.CarrierInfo ci = PlayerData.CarrierInfo.GetCarrierInfoByIndex(i);
			Console.WriteLine("{0}: index={1} position={2} type={3} time={4}s count={5} distance={6} track={7} timeOfDay={8} way={9} prices={10} rating={11} prev={12}",
				ci.Name, ci.Index, ci.Position, ci.Type, ci.TimeSeconds, ci.Count, ci.Distance, ci.Level, ci.TimeOfDay, ci.WayType, string.Join("/", ci.Prices), ci.PerformanceRating, ci.Prev == null ? "none" : ci.Prev.Name);
		}
		// GetLevelIndex gives -1 for a track that is not in the list.
		Console.WriteLine("ModeType={0} Level={1} ({2}) WayType={3} TimeOfDayType={4} MultiRaceType={5}", gs.ModeType, gs.Level, gs.GetLevelIndex(gs.Level), gs.WayType, gs.TimeOfDayType, gs.MultiRaceType);
		Console.WriteLine("TrafficDensity={0} AutomaticTransmission={1} UseNitro={2} Vehicle={3} ({4}) OpponentVehicle={5}", gs.TrafficDensity, gs.AutomaticTransmission, gs.UseNitro, gs.Vehicle, gs.GetVehicleIndex(gs.Vehicle), gs.OpponentVehicle);
	}
}
