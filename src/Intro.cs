/*
 * When the scene starts, flashes the incoming-asteroids text by running a coroutine that
 * repeatedly shows and hides it.
 */
using System;
using UnityEngine;

[Serializable]
public class Intro : MonoBehaviour
{
	public TextMesh inComingAsteroids;

	public virtual void Start()
	{
		StartCoroutine_Auto(Warning());
	}

	/// <summary>
	/// There are four 0.5 s visible phases split by three 0.25 s gaps, 4×0.5 + 3×0.25 = 2.75 s in
	/// all, and the text ends hidden.
	/// </summary>
	public virtual System.Collections.IEnumerator Warning()
	{
		inComingAsteroids.active = true;
		yield return new WaitForSeconds(0.5f);
		inComingAsteroids.active = false;
		yield return new WaitForSeconds(0.25f);
		inComingAsteroids.active = true;
		yield return new WaitForSeconds(0.5f);
		inComingAsteroids.active = false;
		yield return new WaitForSeconds(0.25f);
		inComingAsteroids.active = true;
		yield return new WaitForSeconds(0.5f);
		inComingAsteroids.active = false;
		yield return new WaitForSeconds(0.25f);
		inComingAsteroids.active = true;
		yield return new WaitForSeconds(0.5f);
		inComingAsteroids.active = false;
	}
}
