using System;
using System.Globalization;

public static class Common
{
	/// <summary>
	/// Today's date and hour as yyyyMMddHH, the form of GameScenario's 2015010100 marker.
	/// </summary>
	public static int GetDate()
	{
		return int.Parse(DateTime.Now.ToString("yyyyMMddHH", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
	}
}
