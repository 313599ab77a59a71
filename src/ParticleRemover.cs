/*
 * Destroys its own object 0.75 seconds after it starts.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleRemover : MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(0.75f);
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
