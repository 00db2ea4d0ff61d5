/*
 * Counts down a shared static timer and shows an interstitial ad when it runs out. enableAdTime
 * arms the count, and each showAdTime call subtracts Time.deltaTime; at zero it shows the ad,
 * stops counting and resets the timer to 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class testTime : MonoBehaviour {

	private static float fixedTime = 1.5f;
	private static float myTimer = fixedTime;
	public static bool startCount = false;
	
	// Update is called once per frame
	void Update () {
	}

	public static void enableAdTime()
	{
		startCount = true;
	}

	public static IEnumerator enableAdTimeCoroutine()
	{
		startCount = true;
		yield return new WaitForSeconds(1f);
	}

	public static void showAdTime()
	{
		if (startCount) {
			if (myTimer > 0f) {
				// Example: at 60 frames per second each call subtracts about 0.0167, so about 90
				// calls use up 1.5 seconds.
				myTimer -= Time.deltaTime;
				Debug.Log ("myTime: " + myTimer);
			}
			
			if (myTimer <= 0f) {
				Debug.Log ("show ad");
				Ads.showInterstitialAd ();
				startCount = false;
				myTimer = fixedTime;
			}
		}
	}


	
	/// <summary>
	/// Runs the same single countdown step once, then waits one second before ending.
	/// </summary>
	public static IEnumerator showAdTimeCoroutine()
	{
		if (startCount) {
			if (myTimer > 0f) {
				myTimer -= Time.deltaTime;
				Debug.Log ("myTime: " + myTimer);
			}
			
			if (myTimer <= 0f) {
				Debug.Log ("show ad");
				Ads.showInterstitialAd ();
				startCount = false;
				myTimer = fixedTime;
			}
		}
		yield return new WaitForSeconds(1f);
	}

	public static IEnumerator showDirectAd()
	{
		Ads.showInterstitialAd();
		yield return new WaitForSeconds(1f);
	}
}
