// Stands in for Unity Ads so that the menu runs here. There is no ad network: no ad is ready unless a
// test marks one ready, and showing it uses it up.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool readyForTest;
		public static int shownCount;

		public static void Initialize(string gameId, bool testMode) {
		}

		public static bool isReady() {
			return readyForTest;
		}

		public static void Show() {
			readyForTest = false;
			shownCount++;
			Console.WriteLine("[ad] an ad is shown");
		}
	}
}
