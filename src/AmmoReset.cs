/*
 * Clears the sensor's ammoAdded flag whenever an Ammo-tagged object enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoReset : MonoBehaviour
{
	public AmmoSensor ammoSensor;

	public virtual void OnTriggerEnter(Collider hitInfo)
	{
		if (hitInfo.gameObject.tag == "Ammo")
			ammoSensor.ammoAdded = false;
	}
}
