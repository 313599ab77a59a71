/*
 * While the player lives, Escape stops time, silences the thruster sound and sets the mode string
 * to Paused, which shows the pause screen. The gun fires only in InGame mode, and the pause
 * buttons restore it.
 */
using UnityEngine;

[System.Serializable]
public class InGameGUI : MonoBehaviour {
	
	public GameObject pauseScreen;
	public GameObject menuLight;
	public GameObject thrusterSound;
	
	public string guiMode;
	public Health playerHealth;
	
	public InGameGUI () {
		guiMode = "InGame";
	}
	
	public void Start () {
		pauseScreen.active = false;
	}
	
	public void Update () {
		
		if (playerHealth.dead == false){
		
			if(Input.GetKeyDown ("escape")){
				Time.timeScale = 0;
				guiMode = "Paused";
				thrusterSound.active = false;
			}

			if (guiMode == "Paused"){
				pauseScreen.active = true;
				menuLight.active = true;
			}
		}
	}
}
