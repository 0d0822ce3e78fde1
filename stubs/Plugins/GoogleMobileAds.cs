// Stand-in for the Google Mobile Ads SDK's missing pieces (not the SDK): the request, the
// interstitial, the two types that the interfaces name, and Externs in place of the phone's native
// ads library, which keeps what reached each request that it created.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public List<string> Keywords = new List<string> ();
		public List<string> TestDevices = new List<string> ();
		public DateTime? Birthday;
		public Gender? Gender;
		public bool? TagForChildDirectedTreatment;
		public Dictionary<string, string> Extras = new Dictionary<string, string> ();
	}

	public class AdSize {
	}

	public class CustomNativeEventArgs : EventArgs {
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			if (!loaded)
				return;
			loaded = false;
			Debug.Log ("AdMob interstitial shown: " + adUnitId);
		}
	}
}

namespace GoogleMobileAds.iOS {

	public static class Externs {
		static readonly List<List<string>> requests = new List<List<string>> ();

		public static IntPtr GADUCreateRequest () {
			requests.Add (new List<string> ());
			return (IntPtr)requests.Count;
		}

		// What reached the request, in the order that it came.
		public static List<string> Request (IntPtr request) {
			return requests [(int)request - 1];
		}

		public static void GADUAddKeyword (IntPtr request, string keyword) {
			Request (request).Add ("keyword " + keyword);
		}

		public static void GADUAddTestDevice (IntPtr request, string deviceId) {
			Request (request).Add ("test device " + deviceId);
		}

		public static void GADUSetBirthday (IntPtr request, int year, int month, int day) {
			Request (request).Add ("birthday " + year + "-" + month + "-" + day);
		}

		public static void GADUSetGender (IntPtr request, int genderCode) {
			Request (request).Add ("gender " + genderCode);
		}

		public static void GADUTagForChildDirectedTreatment (IntPtr request, bool childDirectedTreatment) {
			Request (request).Add ("child directed " + childDirectedTreatment);
		}

		public static void GADUSetExtra (IntPtr request, string key, string value) {
			Request (request).Add ("extra " + key + "=" + value);
		}

		public static void GADUSetRequestAgent (IntPtr request, string requestAgent) {
			Request (request).Add ("agent " + requestAgent);
		}
	}
}
