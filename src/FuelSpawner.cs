/*
 * After a 2-second delay, raises a fuel spawn request every 15 seconds and picks a point number.
 * Update re-picks that number each frame until a spawn point clears the request.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FuelSpawner : MonoBehaviour {

	public GameObject[] spawnPoint;
	public int randomSpawnPoint;
	public bool spawnFuel;
	public bool fuelAdded;
	
	public IEnumerator Start () {
		yield return new WaitForSeconds(2);
		InvokeRepeating("RandomSpawn", 0, 15);
	}
	
	public void Update () {
		if (spawnFuel == true)
			RandomSpawn();
	}
	
	public void RandomSpawn () {
		spawnFuel = true;
		if (spawnFuel == true)
			randomSpawnPoint = Random.Range (1, spawnPoint.Length + 1);
	}
}
