/*
 * When the spawner has picked point 3 and has a pending request, spawns a random fuel can here and
 * clears the request, so it spawns once.
 */
using UnityEngine;

[System.Serializable]
public class FuelSpawnPoint3 : MonoBehaviour {
	
	public GameObject[] fuelCan;
	public FuelSpawner fuelSpawnerScript;
	
	public void Update () {
		if (fuelSpawnerScript.randomSpawnPoint == 3)
			if (fuelSpawnerScript.spawnFuel == true)
				SpawnFuel();
	}
	
	public void SpawnFuel () {
		var fuelCanIndex = Random.Range (0, fuelCan.Length);
		Instantiate (fuelCan[fuelCanIndex], transform.position, transform.rotation);
		fuelSpawnerScript.spawnFuel = false;
	}
}
