/*
 * Leaves for the level-select scene when Escape is pressed, forfeiting first if a tournament is
 * running.
 */
using UnityEngine;

public class ExitLevel : MonoBehaviour {
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown(KeyCode.Escape)) 
        {
        	if (Nextpeer.IsCurrentlyInTournament()) {
	            Nextpeer.ReportForfeitForCurrentTournament();
    	    }
            Application.LoadLevel("selectLevel");
        }
		
	}
}
