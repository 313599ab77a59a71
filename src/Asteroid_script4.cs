/*
 * Launches the asteroid along world Z at asteroidMoveSpeed, spins it with a torque about its own
 * axes, and destroys it on entering a trigger tagged AsteroidDestroyer.
 */
using System;
using UnityEngine;

[Serializable]
public class Asteroid_script4 : MonoBehaviour
{
	public float asteroidMoveSpeed = 0f;
	public float asteroidRotationSpeed = 0f;
	public virtual void Start()
	{
		rigidbody.velocity = new Vector3(0, 0, asteroidMoveSpeed);
		rigidbody.AddRelativeTorque(6, asteroidRotationSpeed, -8);
	}

	public virtual void OnTriggerEnter(Collider hitInfo)
	{
		if (hitInfo.gameObject.tag == "AsteroidDestroyer")
		{
			Destroy(gameObject);
		}
	}
}
