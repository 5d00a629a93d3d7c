namespace Config
{
	/// <summary>
	/// The running build's version numbers. Both stay below the never-recorded markers that
	/// GameScenario.Init checks for (99999 and 9999999).
	/// </summary>
	public static class Game
	{
		public const int SoftwareVersion = 100;
		public const int SoftwareVersionBuild = 1000;
	}
}
