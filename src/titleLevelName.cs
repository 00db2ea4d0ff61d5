/*
 * Shows "LEVEL n", parsing n from the scene name's sixth character onward.
 */
using UnityEngine;

public class titleLevelName : MonoBehaviour {

	// Use this for initialization
	void Start () {
		string s = Application.loadedLevelName;
		this.GetComponent<TextMesh>().text = "LEVEL " + int.Parse(s.Substring(5));
	}
	

}
