/*
 * Each frame, polls six back buttons for a completed click and moves the menu up one level by
 * swapping which camera object is active. Options and credits return to the main camera.
 * Instructions returns to options. The asteroid, fuel and ammo screens return to instructions.
 * Each flag is cleared before the swap, so one click causes one switch.
 */
using System;
using UnityEngine;

[Serializable]
public class BackButtonClickCheck : MonoBehaviour
{
	public GameObject mainCamera;
	public GameObject optionsCamera;
	public GameObject creditsCamera;
	public GameObject instructionsCamera;
	public GameObject asteroidCamera;
	public GameObject fuelCamera;
	public GameObject ammoCamera;
	public BackButtonOptions backButtonOptions;
	public BackButtonCredits backButtonCredits;
	public BackButtonInstructions backButtonInstructions;
	public BackButtonAsteroids backButtonAsteroids;
	public BackButtonFuel backButtonFuel;
	public BackButtonAmmo backButtonAmmo;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (backButtonOptions.clicked == true)
		{
			backButtonOptions.clicked = false;
			// Camera.main gives the first enabled camera tagged MainCamera, so this turns off
			// whichever camera holds that tag rather than a named field.
			Camera.main.gameObject.active = false;
			mainCamera.active = true;
		}
		if (backButtonCredits.clicked == true)
		{
			backButtonCredits.clicked = false;
			Camera.main.gameObject.active = false;
			mainCamera.active = true;
		}
		if (backButtonInstructions.clicked == true)
		{
			backButtonInstructions.clicked = false;
			// Sub-screens below instructions use named camera fields, so those objects must be
			// assigned in the inspector.
			instructionsCamera.active = false;
			optionsCamera.active = true;
		}
		if (backButtonAsteroids.clicked == true)
		{
			backButtonAsteroids.clicked = false;
			asteroidCamera.active = false;
			instructionsCamera.active = true;
		}
		if (backButtonFuel.clicked == true)
		{
			backButtonFuel.clicked = false;
			fuelCamera.active = false;
			instructionsCamera.active = true;
		}
		if (backButtonAmmo.clicked == true)
		{
			backButtonAmmo.clicked = false;
			ammoCamera.active = false;
			instructionsCamera.active = true;
		}
	}
}
