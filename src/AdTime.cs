using UnityEngine;

public class AdTime : MonoBehaviour {
	float timeLeft = 30.0f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Time.deltaTime is seconds since the last frame, so timeLeft falls in real seconds from
		// 30.
		timeLeft -= Time.deltaTime;
	    if( timeLeft < 0 ) {
	    }
	}
}
