// Stand-in for Google's analytics and mobile ads plug-ins: the members that the scripts call, and
// dispatch, which raises an event with its data as an ad's purchase button does. The ad network
// fills each request; events raised while a listener runs wait until it returns. Listeners stay
// until they are removed.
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
	static readonly List<(string name, Delegate handler)> listeners = new List<(string name, Delegate handler)>();
	static readonly Queue<CEvent> pending = new Queue<CEvent>();
	static bool dispatching;

	public static void Init() {
		Debug.Log("GoogleMobileAd: init");
		inAppResolution = null;
	}

	public static void AddTestDevice(string deviceId) {
		Debug.Log("GoogleMobileAd: test device " + deviceId);
	}

	public static void addEventListener(string eventName, Action handler) {
		listeners.Add((eventName, handler));
	}

	public static void addEventListener(string eventName, Action<CEvent> handler) {
		listeners.Add((eventName, handler));
	}

	public static void removeEventListener(string eventName, Action handler) {
		listeners.Remove((eventName, handler));
	}

	public static void removeEventListener(string eventName, Action<CEvent> handler) {
		listeners.Remove((eventName, handler));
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

	public static void dispatch(string eventName, object data = null) {
		pending.Enqueue(new CEvent(eventName, data));
		if (dispatching) return;
		dispatching = true;
		while (pending.Count > 0) {
			CEvent raised = pending.Dequeue();
			Debug.Log("GoogleMobileAd: " + raised.name);
			foreach (var (name, handler) in listeners.ToArray()) {
				if (name != raised.name) continue;
				if (handler is Action plain) plain();
				else ((Action<CEvent>)handler)(raised);
			}
		}
		dispatching = false;
	}
}
