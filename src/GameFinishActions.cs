/*
 * Handles clicks on end-of-level buttons, choosing the action by the clicked object's name: next,
 * rate, menu or retry.
 */
using UnityEngine;

public class GameFinishActions : MonoBehaviour {
	
	void OnMouseUpAsButton() {
		if(gameObject.name.Equals("NextButton")) {
			Debug.Log(gameObject.name);
			string scenenName = Application.loadedLevelName;
			Debug.Log("x: " + scenenName.Substring(5));

			// Scene names must be "level" plus a number: "level3" leaves "3" after the
			// five-character prefix, so Next loads "level4"; any other name makes Parse throw.
			int m = int.Parse(scenenName.Substring(5));
			m++;
			Debug.Log("x: " + m);
			Application.LoadLevel("level" + m);
		}
		if(gameObject.name.Equals("RateButton")) {
			Debug.Log(gameObject.name);
			
			Application.OpenURL("market://details?id=com.examplestudio.epicbakerychronicle");
			
		}
		if(gameObject.name.Equals("MenuButton")) {
			Debug.Log(gameObject.name);
			Application.LoadLevel("menu");
		}
		if(gameObject.name.Equals("RetryButton")) {
			Debug.Log(gameObject.name);
			string scenenName = Application.loadedLevelName;
			Application.LoadLevel(scenenName);
		}
	}
}
