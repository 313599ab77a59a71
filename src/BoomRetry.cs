/*
 * Runs a hover-and-press button. Entering with the mouse sets hovering and plays a sound, and
 * holding Fire1 sets clicking. Releasing Fire1 while both are set raises clicked, which another
 * script reads and resets. The hover and pressed objects are shown or hidden from these flags
 * every frame.
 */
using UnityEngine;

[System.Serializable]
public class BoomRetry : MonoBehaviour {
	
	public GameObject hoverSound;
	public GameObject clickedObject;
	public GameObject hoverObject;

    public bool hovering;
    public bool clicking;
    public bool clicked;

    public void Start () {
    	hoverObject.active = false;
		clickedObject.active = false;
	}

    public void Update () {
    	
		// This check comes first, so on the release frame hovering and clicking are already false
		// when the display logic below runs, and both objects are hidden.
		if (clicking == true && hovering == true && Input.GetButtonUp ("Fire1")){
			clicked = true;
			clicking = false;
			hovering = false;
		}
		
    	if (hovering == true) {
    		hoverObject.active = true;
    	
			if (Input.GetButton ("Fire1")) {
				clicking = true;
				clickedObject.active = true;
				hoverObject.active = false;
			}
			if (Input.GetButtonUp ("Fire1")) {
				clicking = false;
				clickedObject.active = false;
				hoverObject.active = true;
			}
		}

		if (!clicking)
			clickedObject.active = false;
		if (!hovering)
			hoverObject.active = false;
	}
    
    public void OnMouseEnter () {
    	hovering = true;
    	hoverSound.audio.Play();
    }
    
    public void OnMouseExit () {
    	if (clicking == true)
    		clicking = false;
    	hovering = false;
    }
}
