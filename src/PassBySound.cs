/*
 * Plays a size-specific pass-by sound when a large or medium asteroid enters this trigger; small
 * ones stay silent.
 */
using UnityEngine;

[System.Serializable]
public class PassBySound : MonoBehaviour {

	public GameObject passBySoundMed;
	public GameObject passBySoundLar;
	
	public void OnTriggerEnter (Collider hitInfo) {
		if (hitInfo.gameObject.tag == "LargeAsteroid")
			passBySoundLar.audio.Play();
		if (hitInfo.gameObject.tag == "MediumAsteroid")
			passBySoundMed.audio.Play();
	}
}
