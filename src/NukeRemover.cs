/*
 * Destroys its object one second after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NukeRemover : MonoBehaviour {

	public IEnumerator Start () {
		yield return new WaitForSeconds(1);
		Destroy (gameObject);
	}
}
