// Stand-ins for the Unity Ads and Heyzap ad SDKs (not the SDKs): each logs the ad that it shows.
using UnityEngine;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static void Show () {
			Debug.Log ("Unity Ads video shown");
		}
	}
}

namespace Heyzap {

	public static class HZInterstitialAd {
		public static void Show () {
			Debug.Log ("Heyzap interstitial shown");
		}
	}
}
