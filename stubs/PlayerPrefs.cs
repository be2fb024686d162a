// Stand-in for the Unity engine, not the engine: saved settings in one text file, PlayerPrefs.txt, in
// the folder that PLAYERPREFS_DIR names (default: the program's own folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs {
		private static Dictionary<string, string> prefs;

		private static string file () {
			return Path.Combine (Environment.GetEnvironmentVariable ("PLAYERPREFS_DIR") ?? AppContext.BaseDirectory, "PlayerPrefs.txt");
		}

		private static Dictionary<string, string> load () {
			if (prefs == null) {
				prefs = new Dictionary<string, string> ();
				if (File.Exists (file ())) {
					foreach (string line in File.ReadAllLines (file ())) {
						prefs [line.Substring (0, line.IndexOf ('='))] = line.Substring (line.IndexOf ('=') + 1);
					}
				}
			}
			return prefs;
		}

		internal static void reload () {
			prefs = null;
		}

		public static int GetInt (string key) {
			int.TryParse (GetString (key), out int value);
			return value;
		}

		public static void SetInt (string key, int value) {
			load () [key] = value.ToString ();
		}

		public static string GetString (string key) {
			return load ().TryGetValue (key, out string value) ? value : "";
		}

		public static void SetString (string key, string value) {
			load () [key] = value;
		}

		/// <summary>
		/// Only Save writes the file here; Unity also writes settings when the application quits.
		/// </summary>
		public static void Save () {
			File.WriteAllLines (file (), load ().Select (pref => pref.Key + "=" + pref.Value));
		}
	}
}
