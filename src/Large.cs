/*
 * Counts hits on a large asteroid. Each Bullet trigger costs one point, and Update explodes it
 * once health reaches zero. An ExplosionSensor trigger explodes it at once, and a Nuker!! trigger
 * removes it with no explosion.
 */
using System;
using UnityEngine;

[Serializable]
public class Large : MonoBehaviour
{
	public GameObject[] explosion;
	/// <summary>
	/// Five bullet hits bring health from 5 to 0.
	/// </summary>
	public int health = 5;
	public FuelMover fuelMoverScript;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (health <= 0)
		{
			Explode();
		}
	}

	public virtual void OnTriggerEnter(Collider hitInfo)
	{
		if (hitInfo.gameObject.tag == "Bullet")
		{
			health--;
		}
		if (hitInfo.gameObject.tag == "Nuker!!")
		{
			Destroy(gameObject);
		}
		if (hitInfo.gameObject.tag == "ExplosionSensor")
		{
			Explode();
		}
	}

	public virtual void Explode()
	{
		// Integer Range leaves out the upper bound, so index runs from 0 to Length minus 1. An
		// empty explosion array makes this indexing throw.
		int index = UnityEngine.Random.Range(0, explosion.Length);
		Instantiate(explosion[index], transform.position, transform.rotation);
		Destroy(gameObject);
	}
}
