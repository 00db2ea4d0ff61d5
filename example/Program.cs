// Plays the engine's part for the game's first scene, menu: makes the scene's objects with their
// scripts, sends each Start, then delivers a player's tap on the level 1 button.
using UnityEngine;

Application.LoadLevel("menu");
GameObject[] menu = { new GameObject("AdLoader"), new GameObject("Ads"), new GameObject("1") };
menu[0].AddComponent<AdLoader>();
menu[1].AddComponent<Ads>();
menu[2].AddComponent<LoadLevelButton>();
foreach (GameObject go in menu) {
	go.SendMessage("Start");
}
Debug.Log("Player taps the level 1 button");
menu[2].SendMessage("loadLevel_1");
