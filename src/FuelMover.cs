/*
 * Moves a fuel pickup forward with a spin and handles its contacts. A bullet turns it into a nuke
 * blast plus a random nuker object, the fighter collects it with a small explosion, and an
 * AsteroidDestroyer removes it silently. Each effect prefab is picked at random from its array.
 */
using UnityEngine;

[System.Serializable]
public class FuelMover : MonoBehaviour {
	public GameObject[] nukeExplosion;
	public GameObject[] nuker;
	public GameObject[] explosion;
	
	public float fuelMoveSpeed;
	public float fuelRotationSpeed;
	
	public FuelSystem fuelScript;
	
	public bool nuked;
	
	public void Start () {
		rigidbody.velocity = new Vector3(0, 0, fuelMoveSpeed);
		rigidbody.AddRelativeTorque (2, fuelRotationSpeed, 5);
	}
	
	public void Update(){
		if (nuked == true){
			Destroy (gameObject);
		}
	}
	
	public void OnTriggerEnter (Collider hitInfo) {
		
		if (hitInfo.gameObject.tag == "AsteroidDestroyer")
			Destroy (gameObject);
		if (hitInfo.gameObject.tag == "Bullet"){
			// Destroy inside Nuke takes effect at the end of the frame, so the nuker below still
			// spawns at this object's position.
			Nuke();
			var nukerIndex = Random.Range (0,nuker.Length);
			Instantiate(nuker[nukerIndex], transform.position, transform.rotation);
		}
		
	}
	
	public void OnCollisionEnter (Collision hitInfo) {
		if (hitInfo.gameObject.tag == "Fighter")
			AddFuel();
	}
	
	public void AddFuel () {
		var explosionIndex = Random.Range (0, explosion.Length);
		Instantiate (explosion[explosionIndex], transform.position, transform.rotation);
		Destroy(gameObject);
	}
	
	public void Nuke () {
		var expIndex = Random.Range (0,nukeExplosion.Length);
		nuked = true;
		Instantiate(nukeExplosion[expIndex], transform.position, transform.rotation);
		Destroy (gameObject);
	}
}
