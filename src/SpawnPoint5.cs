/*
 * Spawn point number 5. When the controller wants an asteroid and its pick equals 5, this clones a
 * random prefab from asteroids at this transform. It then clears the controller's request and
 * draws a new pick.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnPoint5 : MonoBehaviour
{
	public GameObject[] asteroids;
	public Asteroid_controller asteroidController;
	public virtual void Start()
	{
		// The controller is found by tag once, at start, and all spawn points share it.
		asteroidController = (Asteroid_controller)GameObject.FindWithTag("AsteroidController").GetComponent(typeof(Asteroid_controller));
	}

	public virtual void Update()
	{
		if (asteroidController.randomAsteroid == 5 && asteroidController.spawnAsteroid == true)
		{
			AddAsteroid();
			// Integer Range leaves out the upper bound, so the new pick is from 1 to 7.
			asteroidController.randomAsteroid = UnityEngine.Random.Range(1, 8);
		}
	}

	public virtual void AddAsteroid()
	{
		int index = UnityEngine.Random.Range(0, asteroids.Length);
		Instantiate(asteroids[index], transform.position, transform.rotation);
		// Clearing the shared flag stops every spawn point from spawning again until a sensor
		// raises the flag.
		asteroidController.spawnAsteroid = false;
	}
}
