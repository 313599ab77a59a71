/*
 * Acts on the pause menu's click flags each frame. Resume restores InGame mode, turns the thruster
 * sound back on, hides the pause screen and light, and resets time to normal. Quit and restart
 * load their scenes instead. Each path clears its flag and sets the time scale back to 1, undoing
 * the zero set when pausing.
 */
using UnityEngine;

[System.Serializable]
public class PauseButtonCheck : MonoBehaviour {
	
	public GameObject pauseScreen;
	public GameObject menuLight;
	public GameObject thrusterSound;
	
	public PauseMenuResume resumeButtonScript;
	public PauseMenuRestart restartButtonScript;
	public PauseMenuQuit quitButtonScript;

	public InGameGUI inGameGUIScript;
	
	public void Start () {
		inGameGUIScript = (InGameGUI)GameObject.FindWithTag("InGameGUI").GetComponent(typeof(InGameGUI));
	}
	
	public void Update () {

		if (resumeButtonScript.clicked == true){
			resumeButtonScript.clicked = false;
			inGameGUIScript.guiMode = "InGame";
			thrusterSound.active = true;
			pauseScreen.active = false;
			menuLight.active = false;
			Time.timeScale = 1;
		}
		
		if (quitButtonScript.clicked == true){
			quitButtonScript.clicked = false;
			Application.LoadLevel("MainMenu");
			Time.timeScale = 1;
		}
		
		if (restartButtonScript.clicked == true){
			restartButtonScript.clicked = false;
			Application.LoadLevel("Game");
			Time.timeScale = 1;
		}
	}
}
