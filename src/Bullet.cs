using UnityEngine;

[System.Serializable]
public class Bullet : MonoBehaviour {

	/// <summary>
	/// Must hold at least one prefab; one is picked at random for each small or medium asteroid
	/// hit.
	/// </summary>
	public GameObject[] bulletExplosion;
	public float bulletMoveSpeed;

	public virtual void Start () {
		//applies force to bullet moving it forward
		rigidbody.velocity = new Vector3(0,0,bulletMoveSpeed);
	}

	/// <summary>
	/// Destroy waits until the end of the frame, so the later tag checks still run after an earlier
	/// match.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hitInfo){
		//gets rid of bullet behind the ship or if it doesnt make contact
		if(hitInfo.gameObject.tag == "BulletDestroyer")
			Destroy(gameObject);
		
		//if bullet hits medium or small asteroid the explosion effect aplies it self then the bullet is destroyed
		
		if(hitInfo.gameObject.tag == "SmallAsteroid")
			ExplodeBullet();
			
		if(hitInfo.gameObject.tag == "MediumAsteroid")
			ExplodeBullet();
		
		//if bullet hits larger asteroid then it does not explode but the bullet is just destroyed
		if(hitInfo.gameObject.tag == "LargeAsteroid")
			Destroy(gameObject);
			
		//If bullet hits ammunition the bullet is destroyed
		if(hitInfo.gameObject.tag == "Ammo")
			Destroy(gameObject);
			
		//If bullet hits fuel the bullet is destroyed
		if(hitInfo.gameObject.tag == "Fuel")
			Destroy(gameObject);
		
			
	}
	
	public virtual void OnCollisionEnter(Collision hitInfo){
		
	}
	
	//explodes the bullets when it hits the asteroids
	public virtual void ExplodeBullet(){

		//Instantiates the explosion by random between the available explosions
		int randomExplode = Random.Range(0, bulletExplosion.Length);
		
		//instantiates the explosion effect on the collision point between the bullet and asteroid
		Instantiate(bulletExplosion[randomExplode], transform.position, transform.rotation);
		
		//destroys bullet after collision
		Destroy(gameObject);
	}
}
