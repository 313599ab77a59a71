using UnityEngine;

[System.Serializable]
public class FuelRotation : MonoBehaviour {

	public float asteroidRotationSpeed;

	//applies rotation to the fuel objects
	public virtual void Start () {
		// A single push at spawn; spin then fades with angular drag.
		rigidbody.AddRelativeTorque(0,asteroidRotationSpeed,5f);
	}
}
