/*
 * Drives a spawned ammo object: it flies along world z while spinning. What happens on contact
 * depends on the other object's tag: it vanishes quietly, bursts into an ammo explosion, or bursts
 * into a regular explosion.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoMover : MonoBehaviour
{
	public GameObject[] ammoExplosion;
	public GameObject[] explosion;
	public float ammoMoveSpeed;
	public float ammoRotationSpeed;

	public virtual void Start()
	{
		// The velocity is set in world space, so the ammo travels along world z whatever its own
		// rotation.
		this.rigidbody.velocity = new Vector3(0, 0, this.ammoMoveSpeed);
		this.rigidbody.AddRelativeTorque(0, this.ammoRotationSpeed, 6);
	}

	public virtual void OnTriggerEnter(Collider hitInfo)
	{
		if (hitInfo.gameObject.tag == "AsteroidDestroyer")
			UnityEngine.Object.Destroy(this.gameObject);
		if (hitInfo.gameObject.tag == "Bullet")
			AmmoExplode();
	}

	public virtual void OnCollisionEnter(Collision hitInfo)
	{
		if (hitInfo.gameObject.tag == "Fighter")
			Explode();
	}

	public virtual void Explode()
	{
		// The integer Range excludes its maximum, so with 3 prefabs the index is 0–2. With an
		// empty array the index is 0 and the lookup throws.
		int index = UnityEngine.Random.Range(0, explosion.Length);
		UnityEngine.Object.Instantiate(explosion[index], this.transform.position, this.transform.rotation);
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void AmmoExplode()
	{
		int index = UnityEngine.Random.Range(0, ammoExplosion.Length);
		UnityEngine.Object.Instantiate(ammoExplosion[index], this.transform.position, this.transform.rotation);
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
