/*
 * Plays the AudioSource's own clip once, waits for its length, then plays otherClip.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (AudioSource))]
public class playSound : MonoBehaviour {
	
	public AudioClip otherClip;
	IEnumerator Start () {
		audio.Play ();
		yield return new WaitForSeconds (audio.clip.length);
		audio.clip = otherClip;
		audio.Play ();
	}
}
