/*
 * Scene-changing actions for UI buttons: fixed level loads, name-based and number-based loads,
 * menu and select screens, a store rating link and the tournament dashboard.
 */
using UnityEngine;

public class LoadLevelButton: MonoBehaviour {
	public void loadLevel_1() {
	    Application.LoadLevel("level1");
	}
	public void loadLevel_2() {
	    Application.LoadLevel("level2");
	}
	public void loadLevel_3() {
	    Application.LoadLevel("level3");
	}
	public void loadLevel_4() {
	    Application.LoadLevel("level4");
	}
	public void loadLevel_5() {
	    Application.LoadLevel("level5");
	}
	public void loadLevel_6() {
	    Application.LoadLevel("level6");
	}
	public void loadLevel_7() {
	    Application.LoadLevel("level7");
	}
	public void loadLevel_8() {
	    Application.LoadLevel("level8");
	}
	public void loadLevel_9() {
	    Application.LoadLevel("level9");
	}
	public void loadLevel_10() {
	    Application.LoadLevel("level10");
	}
	
	/// <summary>
	/// The object's name supplies the level suffix, so a button named "7" loads "level7".
	/// </summary>
	public void loadLevelByControlName() {
		Debug.Log("xxx: " + gameObject.name);
		Application.LoadLevel("level" + gameObject.name);
	}
	
	public void selectScreen() {
		Application.LoadLevel("selectLevel");
	}
	
	public void homeScreen() {
		Application.LoadLevel("menu");
	}
	
	/// <summary>
	/// Next and retry both come from LevelCompleteText.number: with 4 stored, next loads "level5"
	/// and retry reloads "level4".
	/// </summary>
	public void loadNextLevel() {
		int next = LevelCompleteText.number + 1;
		Application.LoadLevel("level" + next);
	}
	public void retrySameLevel() {
		int current = LevelCompleteText.number;
		Application.LoadLevel("level" + current);
	}
	
	public void rateApps() {
		Application.OpenURL("market://details?id=com.examplestudio.natureelementmatch");
	}
	public void moreApps() {
		Debug.Log("more");
	}
	
	public void multiplayGame(){
		// A tournament started from this dashboard fires the AdLoader handler that switches to the
		// multiplayer scene.
		Nextpeer.LaunchDashboard();
	}
}
