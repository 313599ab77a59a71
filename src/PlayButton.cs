using UnityEngine;

/// <summary>
/// Hover and press visuals for one menu button; clicked stays true until another script clears it.
/// </summary>
[System.Serializable]
public class PlayButton : MonoBehaviour {

	public GameObject hoverSound;
	public GameObject clickedObject;
	public GameObject hoverObject;
	
	public bool hovering;
	public bool clicking;
	public bool clicked;

	public virtual void Start(){
		//stops the hovering object at the beginning so it doesnt stay static.
		hoverObject.active = false;
		clickedObject.active = false;
	}
	public virtual void Update(){
	
		// Runs before the hover block so that, on the release frame, hovering is cleared first and
		// the checks at the end hide both visuals.
		if(clicking == true && hovering == true)	//user released the button after pressing it while hovering
			if(Input.GetButtonUp("Fire1")){
				clicked = true;
				clicking = false;
				hovering = false;
			}							
		
		if(hovering == true){	//if when hovering user clicks the button
		
			hoverObject.active = true; 	//text objects near the button
			
			if(Input.GetButton("Fire1")){
				clicking = true;		//by clicking the object it is set to true
				clickedObject.active = true; //simulates a clicking effect
				hoverObject.active = false; // same as above. used to render animation
			}
														
			if(Input.GetButtonUp("Fire1")){		//if the user is not clicking
				clicking = false;
				clickedObject.active = false; //change the rendering
				hoverObject.active = true; //changing satic effect
			}
			
		}								
			
		//will make clicking and hovering false incise you click and then move your mouse before you release. 
		if(clicking == false){
			clickedObject.active = false; //not clicking
		}
		
		if(hovering == false){
			hoverObject.active = false; //not hovering
		}
	}
	
	public virtual void OnMouseEnter(){
		hovering = true; //when the user hovers over the object a bool at the object is set to true
		
		//plays a hovering sound in the PlayButton GameObject
		hoverSound.audio.Play();
	}
	
	/// <summary>
	/// Leaving the button cancels a press, so dragging off before release gives no click.
	/// </summary>
	public virtual void OnMouseExit(){
		if(clicking == true)
			clicking = false;

		hovering = false;
	}
}
