using UnityEngine;
using System.Collections;

[System.Serializable]
public class ExplosionRemover : MonoBehaviour {

	/// <summary>
	/// Start runs as a coroutine; WaitForSeconds uses scaled time, so a zero timeScale delays
	/// removal.
	/// </summary>
	public virtual IEnumerator Start () {
	
		//destroys explosions 2 seconds after they are created
		yield return new WaitForSeconds(2);
		
		Destroy(gameObject);
	}

}
