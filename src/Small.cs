/*
 * Counts hits on a small asteroid. Each Bullet trigger costs one point, and Update explodes it
 * once health reaches zero. ExplosionSensor triggers and contact with a Fighter explode it at
 * once, and a Nuker!! trigger removes it with no explosion.
 */
using System;
using UnityEngine;

[Serializable]
public class Small : MonoBehaviour
{
	public GameObject[] explosion;
	/// <summary>
	/// Two bullet hits bring health from 2 to 0.
	/// </summary>
	public int health = 2;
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

	public virtual void OnCollisionEnter(Collision hitInfo)
	{
		// This handles a solid collision, not a trigger, and explodes the asteroid whatever its
		// health.
		if (hitInfo.gameObject.tag == "Fighter")
		{
			Explode();
		}
	}

	public virtual void Explode()
	{
		// The explosion prefab is picked at random from 0 to Length minus 1, and the asteroid is
		// then destroyed.
		int index = UnityEngine.Random.Range(0, explosion.Length);
		Instantiate(explosion[index], transform.position, transform.rotation);
		Destroy(gameObject);
	}
}
