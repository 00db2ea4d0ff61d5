// Stand-in for Google's analytics and mobile ads plug-ins: the members that the scripts call. The
// ad network fills each request; events raised while a listener runs wait until it returns.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GoogleAnalytics {
	public static void StartTracking() {
		Debug.Log("GoogleAnalytics: tracking");
	}
}

public enum GADInAppResolution { RESOLUTION_SUCCESS }

public class CEvent {
	public readonly string name;
	public readonly object data;

	public CEvent(string name, object data) {
		this.name = name;
		this.data = data;
	}
}

public static class GoogleMobileAd {
	/// <summary>The resolution last recorded since Init, else null.</summary>
	public static GADInAppResolution? inAppResolution { get; private set; }
	static Dictionary<string, Action> listeners = new Dictionary<string, Action>();
	static readonly Queue<string> pending = new Queue<string>();
	static bool dispatching;

	/// <summary>Starts the plug-in afresh, with no listener.</summary>
	public static void Init() {
		Debug.Log("GoogleMobileAd: init");
		listeners = new Dictionary<string, Action>();
		inAppResolution = null;
	}

	public static void AddTestDevice(string deviceId) {
		Debug.Log("GoogleMobileAd: test device " + deviceId);
	}

	public static void addEventListener(string eventName, Action handler) {
		Action known;
		listeners.TryGetValue(eventName, out known);
		listeners[eventName] = known + handler;
	}

	public static void LoadInterstitialAd() {
		Debug.Log("GoogleMobileAd: interstitial requested");
		dispatch("on_interstitial_ad_loaded");
	}

	public static void ShowInterstitialAd() {
		Debug.Log("GoogleMobileAd: interstitial shown");
		dispatch("on_interstitial_ad_opened");
	}

	public static void RecordInAppResolution(GADInAppResolution resolution) {
		Debug.Log("GoogleMobileAd: in-app resolution " + resolution);
		inAppResolution = resolution;
	}

	static void dispatch(string eventName) {
		pending.Enqueue(eventName);
		if (dispatching) return;
		dispatching = true;
		while (pending.Count > 0) {
			string raised = pending.Dequeue();
			Debug.Log("GoogleMobileAd: " + raised);
			Action handler;
			if (listeners.TryGetValue(raised, out handler)) handler();
		}
		dispatching = false;
	}
}
