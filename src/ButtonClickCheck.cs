/*
 * Watches the clicked flags that the menu button components raise when a press is released over
 * them. For each set flag it clears the flag and switches which camera object is active, or loads
 * the Game level for the play button. Start sets the opening camera state and finds three button
 * components by tag; Update reads all seven button references, so the other four must be set in
 * the inspector. Clearing a flag before acting makes each click count once.
 */
using UnityEngine;

[System.Serializable]
public class ButtonClickCheck : MonoBehaviour {

	public GameObject optionsCamera;
	public GameObject mainCamera;
	public GameObject creditsCamera;
	public GameObject instructionsCamera;
	public GameObject asteroidsCamera;
	public GameObject fuelCamera;
	public GameObject ammoCamera;
	
	public PlayButton playButtonScript;
	public CreditsButton creditsButtonScript;
	public OptionsButton optionsButtonScript;
	public InstructionsButton instructionsScript;
	public AsteroidsButton asteroidsButtonScript;
	public FuelButton fuelButtoncript;
	public AmmoButton ammoButtonScript;

	public virtual void Start(){
		//starting live camera state
		mainCamera.active = true;
		creditsCamera.active = false;
		optionsCamera.active = false;
		
		//scripts attached to cameras and objects that are clicked
		playButtonScript = (PlayButton) GameObject.FindWithTag("PlayButton").GetComponent(typeof(PlayButton));		
		optionsButtonScript = (OptionsButton) GameObject.FindWithTag("OptionsButton").GetComponent(typeof(OptionsButton));	
		creditsButtonScript = (CreditsButton) GameObject.FindWithTag("CreditsButton").GetComponent(typeof(CreditsButton));	
	}
	
	public virtual void Update(){
	
		//main menu button clicks---------------------------------------------------------------------------------
		if(optionsButtonScript.clicked == true){
			optionsButtonScript.clicked = false;
			// Camera.main is the enabled camera tagged MainCamera, so this turns off whichever
			// such camera is live, not necessarily mainCamera.
			Camera.main.gameObject.active = false;
			optionsCamera.active = true;
		}
		
		if(optionsButtonScript.clicked == true){
			optionsButtonScript.clicked = false;
			Camera.main.gameObject.active = false;
			optionsCamera.active = true;
		}
		
		if(playButtonScript.clicked == true){
			playButtonScript.clicked = false;
			Application.LoadLevel("Game");
		}
		
		if(creditsButtonScript.clicked == true){
			creditsButtonScript.clicked = false;
			mainCamera.active = false;
			creditsCamera.active = true;
		}
		
		//-----------------------------------------------------------------------------------------------------
		
		//instruction button clicks--------------------------------------------------------------------------
		
		if(instructionsScript.clicked == true){
			instructionsScript.clicked = false;
			Camera.main.gameObject.active = false;
			instructionsCamera.active = true;
		}
		
		if(asteroidsButtonScript.clicked == true){
			asteroidsButtonScript.clicked = false;
			// These three pages open from the instructions view, so they hide instructionsCamera
			// instead of the main camera.
			instructionsCamera.active = false;
			asteroidsCamera.active = true;
		}
		
		if(fuelButtoncript.clicked == true){
			fuelButtoncript.clicked = false;
			instructionsCamera.active = false;
			fuelCamera.active = true;
		}
		
		if(ammoButtonScript.clicked == true){
			ammoButtonScript.clicked = false;
			instructionsCamera.active = false;
			ammoCamera.active = true;
		}
	}
}
