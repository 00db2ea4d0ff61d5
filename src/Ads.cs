/*
 * On start, shows a loaded interstitial, or requests a load so a later call can show one.
 */
using UnityEngine;

public class Ads : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		showInterstitialAd();
	}
	
	public static void showInterstitialAd() {
		if (AdLoader.IsInterstisialsAdReady) {
			GoogleMobileAd.ShowInterstitialAd();
		}
		else {
			GoogleMobileAd.LoadInterstitialAd();			
		}
	}
	
}
