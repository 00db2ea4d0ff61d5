/*
 * On click, forfeits any running tournament, then loads the scene whose build index is
 * sceneNumber.
 */
using UnityEngine;

public class LoadThisLevel : MonoBehaviour {
	
	void OnMouseUpAsButton() {

		if(Nextpeer.IsCurrentlyInTournament()) {
	        Nextpeer.ReportForfeitForCurrentTournament();
	    }
		Application.LoadLevel(sceneNumber);
	}
	
	public int sceneNumber;
	
}
