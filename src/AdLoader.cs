/*
 * Initialises the tournament service, analytics and ad plugin when the object starts, and keeps a
 * static flag for interstitial readiness. Start builds the tournament settings before passing them
 * to Init, then hooks tournament events, starts tracking, registers ad listeners and requests the
 * first interstitial. The loaded event sets IsInterstisialsAdReady, which Ads.showInterstitialAd
 * reads; the opened event clears it and requests another, so a new ad is loading after each one is
 * shown.
 */
using UnityEngine;

public class AdLoader : MonoBehaviour {
	/// <summary>
	/// Static, so Ads can read it without a reference to this component; false until the first
	/// loaded event arrives.
	/// </summary>
	public static bool IsInterstisialsAdReady = false;
	private static string nextpeerID = "YOUR_NEXTPEER_GAME_KEY";

	// Use this for initialization
	void Start () {
		NPGameSettings gameSettings = new NPGameSettings();
	    gameSettings.RankingDisplayStyle = NPRankingDisplayStyle.NPRankingDisplayStyleGameSpecific;
	    gameSettings.NotificationPosition = NPNotificationPosition.NPNotificationPositionBottom;
	    gameSettings.RankingDisplayAlignment = NPRankingDisplayAlignment.NPRankingDisplayAlignmentRight;
		
		Nextpeer.Init(nextpeerID, gameSettings);
        // Tournament start switches to the multiplayer scene, and tournament end returns to the
        // menu. The handlers are static and removed before they are added, so a reloaded menu
        // registers each once.
        Nextpeer.DidTournamentStartWithDetails -= DidTournamentStartWithDetails;
        Nextpeer.DidTournamentStartWithDetails += DidTournamentStartWithDetails;
        Nextpeer.DidTournamentEnd -= DidTournamentEnd;
        Nextpeer.DidTournamentEnd += DidTournamentEnd;
		
		GoogleAnalytics.StartTracking();
		
		GoogleMobileAd.Init();
		GoogleMobileAd.AddTestDevice("YOUR_TEST_DEVICE_ID");
		// Ad listeners use the same remove-then-add pattern per event name, so a repeated Start
		// does not stack callbacks.
		GoogleMobileAd.removeEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		GoogleMobileAd.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		GoogleMobileAd.removeEventListener("on_interstitial_ad_opened", OnInterstisialsOpen);
		GoogleMobileAd.addEventListener("on_interstitial_ad_opened", OnInterstisialsOpen);
		GoogleMobileAd.removeEventListener("on_in_app_request", OnInAppRequest);
		GoogleMobileAd.addEventListener("on_in_app_request", OnInAppRequest);
		
		GoogleMobileAd.LoadInterstitialAd();
	}
	
	private static void DidTournamentStartWithDetails(NPTournamentStartDataContainer startInfo)
    {
        Debug.Log("tournament begin");
        Application.LoadLevel("multiplay_score_time");
    }

    private static void DidTournamentEnd()
    {
        Application.LoadLevel("menu");
    }

    private void DidReceiveTournamentResults(NPTournamentEndDataContainer endInfo)
    {
    }
	
	private static void OnInterstisialsLoaded() {
		AdLoader.IsInterstisialsAdReady = true;
	}
	
	private static void OnInterstisialsOpen() {
		AdLoader.IsInterstisialsAdReady = false;
		GoogleMobileAd.LoadInterstitialAd();
	}
	
	private static void OnInAppRequest(CEvent e) {
		// Expects the event data to be the product id string; any other payload makes this cast
		// throw.
		string productId = (string)e.data;
		Debug.Log("In App Request for product Id: " + productId + " received");
		
		// Record the successful in-app transaction
		GoogleMobileAd.RecordInAppResolution(GADInAppResolution.RESOLUTION_SUCCESS);
	}
}
