// Stands in for the Unity engine's application and stored preferences so that the menu runs here.
// There is no browser and there are no mission scenes: each request is written on the console and
// recorded where the player's part can read it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;
		public static string openedURL;
		public static bool quitRequested;

		public static void OpenURL(string url) {
			openedURL = url;
			Console.WriteLine("[url] open " + url);
		}

		public static void Quit() {
			quitRequested = true;
			Console.WriteLine("[quit] the application quits");
		}

		public static void LoadLevel(int index) {
			loadedLevel = index;
			Console.WriteLine("[load] build index " + index + " would load; there are no mission scenes here");
		}

		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Console.WriteLine("[load] scene " + name + " would load; there are no mission scenes here");
		}
	}

	// Kept on disk as Unity keeps them, in a plain text file in the working directory, one Key=value a line.
	public static class PlayerPrefs {
		public const string path = "PlayerPrefs.txt";

		public static bool HasKey(string key) {
			return Read().ContainsKey(key);
		}

		public static int GetInt(string key) {
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}

		static Dictionary<string, int> Read() {
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if(!File.Exists(path)) return prefs;
			foreach(string line in File.ReadAllLines(path)) {
				string[] pair = line.Split('=');
				if(pair.Length == 2) prefs[pair[0].Trim()] = int.Parse(pair[1]);
			}
			return prefs;
		}
	}
}
