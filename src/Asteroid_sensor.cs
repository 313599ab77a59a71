/*
 * When a small, medium or large asteroid enters this trigger, the sensor sets newAsteroid. On the
 * next Update it hands that request to the controller as spawnAsteroid, which asks for another
 * asteroid.
 */
using System;
using UnityEngine;

[Serializable]
public class Asteroid_sensor : MonoBehaviour
{
	public Asteroid_controller asteroidController;
	public bool newAsteroid = false;
	public virtual void Start()
	{
		// The lookup is by tag, so the scene must already hold an object tagged AsteroidController
		// that carries an Asteroid_controller.
		asteroidController = (Asteroid_controller)GameObject.FindWithTag("AsteroidController").GetComponent(typeof(Asteroid_controller));
	}

	public virtual void Update()
	{
		if (newAsteroid == true)
		{
			asteroidController.spawnAsteroid = true;
			newAsteroid = false;
		}
	}

	public virtual void OnTriggerEnter(Collider hitInfo)
	{
		if (hitInfo.gameObject.tag == "MediumAsteroid")
		{
			newAsteroid = true;
		}
		if (hitInfo.gameObject.tag == "SmallAsteroid")
		{
			newAsteroid = true;
		}
		if (hitInfo.gameObject.tag == "LargeAsteroid")
		{
			newAsteroid = true;
		}
	}
}
