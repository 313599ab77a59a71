/*
 * Sets a horizontal velocity while an arrow key is held and stops the ship when one is released.
 * Left wins when both arrows are held.
 */
using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour {
	
	public string flightMode;
	
	public float playerLeftSpeed;
	public float playerRightSpeed;
	
	public Player () {
		flightMode = "Idle";
	}
	
	public void Start () {
	}
	
	public void Update () {
	
		if(Input.GetKey(KeyCode.LeftArrow))
			flightMode = "Left";
		else if(Input.GetKey(KeyCode.RightArrow))
			flightMode = "Right";
   	
    	// Releasing one arrow while holding the other idles the ship for that frame only; the next
    	// frame's held-key check restores motion.
    	if(Input.GetKeyUp(KeyCode.LeftArrow))
			flightMode = "Idle";
		else if(Input.GetKeyUp(KeyCode.RightArrow))
			flightMode = "Idle";
			
		if (flightMode == "Left")
			rigidbody.velocity = new Vector2(playerLeftSpeed, 0);
        if (flightMode == "Right")
        	rigidbody.velocity = new Vector2(playerRightSpeed, 0);
        if (flightMode == "Idle")
        	rigidbody.velocity = new Vector2(0, 0);
	}
}
