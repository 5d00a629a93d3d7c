// Stands in for the Unity engine's PlayerPrefs, its store of saved player values: only the members
// that the game's code and its tests call. The values live in a plain text file in the working
// directory, one "key=value" line each, loaded at first use and written whenever a value is set.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> mValues;

		static Dictionary<string, string> Values
		{
			get
			{
				if (mValues == null)
				{
					mValues = new Dictionary<string, string>();
					if (File.Exists(FileName))
					{
						foreach (string line in File.ReadAllLines(FileName))
						{
							int split = line.IndexOf('=');
							if (split > 0) mValues[line.Substring(0, split)] = line.Substring(split + 1);
						}
					}
				}
				return mValues;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in mValues) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(FileName, lines);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			string text;
			return Values.TryGetValue(key, out text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			float value;
			string text;
			return Values.TryGetValue(key, out text) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			string text;
			return Values.TryGetValue(key, out text) ? text : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void DeleteAll()
		{
			mValues = new Dictionary<string, string>();
			File.Delete(FileName);
		}
	}
}
