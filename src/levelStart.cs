using UnityEngine;

public class levelStart : MonoBehaviour {
	
	private GameObject textPanel;
	private GameObject okButton;
	private GameObject okText;
	private GameObject explainText;
	
	void OnMouseUpAsButton () {
		// we are clicking on text panel button, time to start game, we hope
		Time.timeScale = 1;
		// Find only sees active objects, so the panel must still be active here.
		GameObject textPanel = GameObject.Find("TextPanel");
		textPanel.SetActive(false);
	}
}
