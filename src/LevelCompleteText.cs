/*
 * Writes "Level N complete" into its label from the static number, which LoadLevelButton also
 * reads.
 */
using UnityEngine;

public class LevelCompleteText: MonoBehaviour {
	public static int number;
	
	// Use this for initialization
	void Start () {
		UILabel uiLabel = GetComponent<UILabel>();
		uiLabel.text = "Level "+number+" complete";
	}
}
