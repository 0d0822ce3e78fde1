// Stand-in for the StartApp ad SDK (not the SDK): it keeps one ad's state, loaded or showing, and
// logs what it shows.
using UnityEngine;

namespace StartApp {

	public static class StartAppWrapper {
		static bool loaded, showing;

		public static void loadAd () {
			loaded = true;
		}

		public static bool showAd () {
			if (!loaded)
				return false;
			loaded = false;
			showing = true;
			Debug.Log ("StartApp ad shown");
			return true;
		}

		// Back closes a showing ad and answers true; with none showing it answers false.
		public static bool onBackPressed (string gameObjectName) {
			if (!showing)
				return false;
			showing = false;
			Debug.Log ("StartApp ad closed by " + gameObjectName);
			return true;
		}
	}
}
