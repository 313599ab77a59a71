/*
 * Turns a one-shot addAmmo request into a spawner request, setting ammoAdded and clearing addAmmo
 * in the same frame.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoSensor : MonoBehaviour
{
	public Distance distanceScript;
	public AmmoSpawner ammoSpawner;
	public bool addAmmo;
	public bool ammoAdded;

	public virtual void Update()
	{
		if (addAmmo == true)
		{
			ammoSpawner.spawnAmmo = true;
			ammoAdded = true;
			addAmmo = false;
		}
	}
}
