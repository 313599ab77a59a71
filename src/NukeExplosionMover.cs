/*
 * Moves its object to a fixed world position on start, overriding where it was spawned.
 */
using UnityEngine;

[System.Serializable]
public class NukeExplosionMover : MonoBehaviour {
	
	public void Start () {
		gameObject.transform.position = new Vector3(0, 2.5f, -1);
	}
}
