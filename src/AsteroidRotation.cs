using UnityEngine;

[System.Serializable]
public class AsteroidRotation : MonoBehaviour {

	public float asteroidRotationSpeed;

	//applies rotation to the asteroid objects
	public virtual void Start () {
		// A single push at spawn; spin then fades with angular drag.
		rigidbody.AddRelativeTorque(0,asteroidRotationSpeed,5f);
	}
}
