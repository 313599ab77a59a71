/*
 * Holds the spawn state shared by sensors and spawn points. While spawnAsteroid is set, each
 * Update draws a new spawn point number into randomAsteroid. It also switches otherAsteroidSensor
 * on and off at set distance values.
 */
using System;
using UnityEngine;

[Serializable]
public class Asteroid_controller : MonoBehaviour
{
	public int randomAsteroid = 0;
	public GameObject[] spawnPoint;
	public bool spawnAsteroid = false;
	public Asteroid_sensor asteroidSensor;
	public Distance distanceScript;
	public Asteroid_sensor asteroidSensor2;
	public GameObject otherAsteroidSensor;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (spawnAsteroid == true)
		{
			RandomSpawn();
		}
		// Only exact matches count: the sensor turns on at 30, 60, 120 and 150 and off at 31, 61
		// and 121, and keeps its last state between them.
		if (distanceScript.distance == 30)
		{
			otherAsteroidSensor.active = true;
		}
		if (distanceScript.distance == 31)
		{
			otherAsteroidSensor.active = false;
		}
		if (distanceScript.distance == 60)
		{
			otherAsteroidSensor.active = true;
		}
		if (distanceScript.distance == 61)
		{
			otherAsteroidSensor.active = false;
		}
		if (distanceScript.distance == 120)
		{
			otherAsteroidSensor.active = true;
		}
		if (distanceScript.distance == 121)
		{
			otherAsteroidSensor.active = false;
		}
		if (distanceScript.distance == 150)
		{
			otherAsteroidSensor.active = true;
		}
	}

	public virtual void RandomSpawn()
	{
		if (spawnAsteroid == true)
		{
			// Integer Range leaves out the upper bound, so seven entries give Range(1, 8), which
			// yields 1 to 7.
			randomAsteroid = UnityEngine.Random.Range(1, spawnPoint.Length + 1);
		}
	}
}
