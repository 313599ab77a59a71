/*
 * Tracks hover and press on a menu back button. Hovering shows hoverObject and plays hoverSound,
 * and holding Fire1 shows clickedObject. Releasing while still over the button sets clicked, which
 * BackButtonClickCheck reads and resets.
 */
using System;
using UnityEngine;

[Serializable]
public class BackButtonOptions : MonoBehaviour
{
	public GameObject hoverSound;
	public GameObject clickedObject;
	public GameObject hoverObject;
	public bool hovering = false;
	public bool clicking = false;
	public bool clicked = false;
	public virtual void Start()
	{
		hoverObject.active = false;
		clickedObject.active = false;
	}

	public virtual void Update()
	{
		// This check runs before the hover block, so a release completes the click. Hovering is
		// then cleared, which hides the hover image until the mouse enters again.
		if (clicking == true && hovering == true && Input.GetButtonUp("Fire1"))
		{
			clicked = true;
			clicking = false;
			hovering = false;
		}
		if (hovering == true)
		{
			hoverObject.active = true;
			if (Input.GetButton("Fire1"))
			{
				clicking = true;
				clickedObject.active = true;
				hoverObject.active = false;
			}
			if (Input.GetButtonUp("Fire1"))
			{
				clicking = false;
				clickedObject.active = false;
				hoverObject.active = true;
			}
		}
		if (!clicking)
		{
			clickedObject.active = false;
		}
		if (!hovering)
		{
			hoverObject.active = false;
		}
	}

	public virtual void OnMouseEnter()
	{
		hovering = true;
		hoverSound.audio.Play();
	}

	public virtual void OnMouseExit()
	{
		// Leaving the button while pressed cancels the press, so releasing elsewhere never sets
		// clicked.
		if (clicking == true)
		{
			clicking = false;
		}
		hovering = false;
	}
}
