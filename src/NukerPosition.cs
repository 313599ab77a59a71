using UnityEngine;

[System.Serializable]
public class NukerPosition : MonoBehaviour {
	
	public void Start () {
		// Places the nuker at a fixed start spot with no rotation, ignoring the spawn transform.
		gameObject.transform.position = new Vector3(0, -10, 22);
		gameObject.transform.rotation = Quaternion.identity;
	}
	
	public void Update () {
		// A steady upward drift of 2 units a second.
		rigidbody.velocity = new Vector3(0, 2, 0);
	}
}
