/*
 * Raises a spawn request and picks a numbered spawn point every 25 seconds, starting at once. It
 * re-picks each frame until a point consumes the request.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoSpawner : MonoBehaviour
{
	public int randomSpawnPoint;
	public GameObject[] spawnPoint;
	public bool spawnAmmo;
	public AmmoSensor ammoSensor;

	public virtual void Start()
	{
		InvokeRepeating("RandomSpawn", 0, 25);
	}

	public virtual void Update()
	{
		if (spawnAmmo == true)
			RandomSpawn();
	}

	public virtual void RandomSpawn()
	{
		spawnAmmo = true;
		if (spawnAmmo == true)
			randomSpawnPoint = UnityEngine.Random.Range(1, spawnPoint.Length + 1);
	}
}
