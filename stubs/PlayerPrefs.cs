// Stand-in for Unity's PlayerPrefs: ints and strings kept in PlayerPrefs.txt in the working
// folder, read back by the next run.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		// Every stored value, an int or a string, for the host to show.
		public static readonly Dictionary<string, object> all = new Dictionary<string, object> ();

		static PlayerPrefs ()
		{
			if (File.Exists (FileName))
				foreach (string line in File.ReadAllLines (FileName)) {
					string[] field = line.Split ('\t');
					all [field [1]] = field [0] == "int" ? int.Parse (field [2]) : field [2];
				}
		}

		public static int GetInt (string key)
		{
			return all.TryGetValue (key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt (string key, int value)
		{
			all [key] = value;
		}

		public static string GetString (string key)
		{
			return all.TryGetValue (key, out object value) && value is string s ? s : string.Empty;
		}

		public static void SetString (string key, string value)
		{
			all [key] = value;
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> pref in all)
				lines.Add ((pref.Value is int ? "int" : "string") + "\t" + pref.Key + "\t" + pref.Value);
			File.WriteAllLines (FileName, lines);
		}

		public static void DeleteAll ()
		{
			all.Clear ();
		}
	}
}
