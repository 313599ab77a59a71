/*
 * Spawn point 2 creates ammo here when the spawner has picked 2 and a spawn is pending.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoSpawnPoint2 : MonoBehaviour
{
	public GameObject[] ammo;
	public AmmoSpawner ammoSpawner;

	public virtual void Update()
	{
		if (ammoSpawner.randomSpawnPoint == 2 && ammoSpawner.spawnAmmo == true)
			SpawnAmmo();
	}

	public virtual void SpawnAmmo()
	{
		int index = UnityEngine.Random.Range(0, ammo.Length);
		UnityEngine.Object.Instantiate(ammo[index], this.transform.position, this.transform.rotation);
		// Resetting spawnAmmo ends the request, stopping further spawns here and further re-picks
		// in the spawner.
		ammoSpawner.spawnAmmo = false;
	}
}
