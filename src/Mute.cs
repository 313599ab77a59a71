using UnityEngine;


[System.Serializable]
public class Mute : MonoBehaviour {

	public string soundMode;
	
	public bool hovering;
	public bool clicking;
	public bool clicked;
	
	public GameObject offText;
	public GameObject onText;

	public Mute () {
		//set mute state to on to start game.
		
		soundMode = "On";
	}

	public virtual void Start () {
		// The saved mode wins, so the menu agrees with the game.
		soundMode = PlayerPrefs.GetString("muteMode", "On");
	}

	/// <summary>
	/// The press must start while hovering, but the release counts anywhere, since leaving does not
	/// clear clicking.
	/// </summary>
	public virtual void Update () {

		//checking for hvering condition
		if(hovering == true && Input.GetButtonDown("Fire1"))
			clicking = true;
			
		//checking for if there was a mouse click on the text
		if(clicking == true && Input.GetButtonUp("Fire1")){
			clicking = false;
			clicked = true;
		}
		
		//changes game state from on to off
		if(soundMode == "On" && clicked == true){
			soundMode = "Off";
			// Clearing clicked here stops the next block from switching straight back in the same
			// frame.
			clicked = false;
			PlayerPrefs.SetString("muteMode", "Off");
		}
		
		//changes game state from off to on
		if(soundMode == "Off" && clicked == true){
			soundMode = "On";
			clicked = false;
			PlayerPrefs.SetString("muteMode", "On");
		}
		
		//manages audio based on state
		//renders changing of the off and on text in the main menu
		if(soundMode == "On"){
			// Volume and text are reapplied every frame from soundMode.
			AudioListener.volume = 1;
			onText.active = true;
			offText.active = false;
		}
		
		if(soundMode == "Off"){
			AudioListener.volume = 0;
			onText.active = false;
			offText.active = true;
		}
	}
	
	//if mouse hovers over the Mute Object bool is set to true
	public virtual void OnMouseEnter(){
		hovering = true;
	}

	public virtual void OnMouseExit(){
		hovering = false;
	}
}
