/*
 * Polls the retry and quit buttons each frame, clears whichever click flag is set and loads that
 * button's scene. Before reloading, retry saves the current distance if the stored final score
 * beats the saved one.
 */
using UnityEngine;

[System.Serializable]
public class BoomButtonCheck : MonoBehaviour {
	
	public BoomRetry boomRetryScript;
	public BoomQuit boomQuitScript;
	public Distance distanceScript;
	
	public void Update () {

		if (boomRetryScript.clicked == true){
			if (PlayerPrefs.GetInt ("finalScore") > PlayerPrefs.GetInt ("finalSavedScore"))
				PlayerPrefs.SetInt ("finalSavedScore", distanceScript.distance);
			boomRetryScript.clicked = false;
			Application.LoadLevel("Game");
		}
		
		if (boomQuitScript.clicked == true){
			boomQuitScript.clicked = false;
			Application.LoadLevel("MainMenu");
		}
	}
}
