using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using StartApp;
using Heyzap;

/// <summary>
/// Shows the ads of the four networks for the other scripts. The first scene holds it, and the first
/// copy is kept across scene loads.
/// </summary>
public class AdsManager : MonoBehaviour {
	public static AdsManager Instance;
	public string interstitialAdUnitId;
	InterstitialAd interstitial;

	void Awake () {
		// A later copy, such as the one in a reloaded first scene, destroys itself and keeps the first.
		if (Instance != null && Instance != this) {
			Destroy (this.gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (this.gameObject);
		RequestInterstitial ();
	}

	void RequestInterstitial () {
		interstitial = new InterstitialAd (interstitialAdUnitId);
		interstitial.LoadAd (new AdRequest ());
	}

	// An interstitial shows once, so the next one is loaded straight after.
	public void ShowInterstitial () {
		interstitial.Show ();
		RequestInterstitial ();
	}

	public void ShowStartApp () {
		StartAppWrapper.showAd ();
		StartAppWrapper.loadAd ();
	}

	public void ShowUnityadd () {
		Advertisement.Show ();
	}

	public void ShowHeyzapp () {
		HZInterstitialAd.Show ();
	}
}
