/*
 * Destroys its own object half a second after it starts.
 */
using System;
using UnityEngine;

[Serializable]
public class ExplosionSensorRemover : MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
