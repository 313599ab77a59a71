using System;
using UnityEngine;

[Serializable]
public class AmmoSpawner : MonoBehaviour
{
	public int randomSpawnPoint;
	public GameObject[] spawnPoint;
	public bool spawnAmmo;
	public AmmoSensor ammoSensor;

	public AmmoSpawner()
	{
	}

	public virtual void Start()
	{
		InvokeRepeating("RandomSpawn", 0, 25);
	}

	public virtual void Update()
	{
		bool ac = true;
		if (spawnAmmo == ac)
			RandomSpawn();
	}

	public virtual void RandomSpawn()
	{
		bool ac = true;
		spawnAmmo = true;
		if (spawnAmmo == ac)
			randomSpawnPoint = UnityEngine.Random.Range(1, spawnPoint.Length + 1);
	}

	public virtual void Main() { }
}
