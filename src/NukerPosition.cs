using UnityEngine;

[System.Serializable]
public class NukerPosition : MonoBehaviour {
	
	public void Start () {
		// Places the nuker at a fixed start spot with no rotation, ignoring the spawn transform.
		gameObject.transform.position = new Vector3(0, -10, 22);
		gameObject.transform.rotation = Quaternion.identity;
	}
	
	public void Update () {
		// Scaling by deltaTime makes this a very slow drift that also varies with frame rate.
		rigidbody.velocity = new Vector3(0, 2, 0) * Time.deltaTime;
	}
}
