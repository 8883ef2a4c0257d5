// Stand-in for the AdMob and Chartboost ad networks: no advert is fetched or shown, each step is
// only printed.
using UnityEngine;

public class AdsHandler {
	private static AdsHandler instance;

	bool interstitialLoaded = false;

	public static AdsHandler Instance {
		get {
			if (instance == null) {
				instance = new AdsHandler ();
			}
			return instance;
		}
	}

	public void InitializeAdmobInterstitial () {
		interstitialLoaded = true;
		Debug.Log ("[ads] interstitial requested");
	}

	// Shows a loaded interstitial once; BgSoundScript's countdown then starts again.
	public void ShowAdmobInterstitial () {
		if (interstitialLoaded) {
			interstitialLoaded = false;
			GameManager.Instance.isAdReady = false;
			Debug.Log ("[ads] interstitial shown");
		}
	}

	public void ShowChartboost () {
		Debug.Log ("[ads] Chartboost interstitial shown");
	}
}
