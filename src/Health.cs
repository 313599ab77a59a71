/*
 * Tracks the ship's hit points and handles collisions: asteroids deal damage, and ammo and fuel
 * pickups top up the gun and fuel scripts. It sets the death cause when health runs out, fuel runs
 * out or a nuker trigger is hit. Each frame it hides health bars as health drops. Once a death
 * flag is set, it shows the death menu with the matching banner and sets dead, which the distance,
 * fuel, GUI and pause scripts read.
 */
using UnityEngine;

[System.Serializable]
public class Health : MonoBehaviour {
	
	public GUITexture bar1;
	public GUITexture bar2;
	public GUITexture bar3;
	public GUITexture boomGUI;
	public GUITexture burnoutGUI;
	public GUITexture nukedGUI;
	public GUIText lowHealthText;
	
	public GameObject[] explosions;
	
	public int playerHealth;
	
	public bool deathByAsteroid;
	public bool deathByFuel;
	public bool deathByNuke;
	
	public bool dead;

	public Gun gunScript;
	public FuelSystem fuelScript;
	public FuelMover fuelMoverScript;
	
	public GameObject deadMenu;
	public GameObject menuLight;
	
	public GameObject asteroidLoop;
	
	public Health () {
		playerHealth = 3;
	}
	
	public void Start () {
		// The gun is looked up by tag at start, which replaces any reference assigned in the
		// inspector.
		gunScript = (Gun)GameObject.FindWithTag("Gun").GetComponent(typeof(Gun));
	}
	
	public void Update () {
		
		// Damage can push health below zero, for example 2 minus 3 from a large asteroid gives -1,
		// and that still takes this branch.
		if (playerHealth <= 0){
			ExplodeAsteroid();
			bar1.active = false;
		}
		if (playerHealth < 3)
			bar3.active = false;
		if (playerHealth < 2){
			bar2.active = false;
			lowHealthText.active = true;
		}
		if (fuelScript.fuel <= 0)
			ExplodeFuel();
			
		if (deathByAsteroid == true){
			deadMenu.active = true;
			boomGUI.active = true;
			menuLight.active = true;
			dead = true;
		}
		if (deathByFuel == true){
			deadMenu.active = true;
			burnoutGUI.active = true;
			menuLight.active = true;
			dead = true;
		}
		if (deathByNuke == true){
			deadMenu.active = true;
			nukedGUI.active = true;
			menuLight.active = true;
			dead = true;
			// The nuke death also removes the ship, at the end of the frame.
			Destroy(gameObject);
		}
			
		if (nukedGUI.active == true)
			asteroidLoop.active = false;
	}

	public void OnTriggerEnter (Collider hitInfo) {
		if (hitInfo.gameObject.tag == "Nuker!!")
			Nuke();
	}
	
	public void OnCollisionEnter (Collision hitInfo) {
		
		if (hitInfo.gameObject.tag == "SmallAsteroid")
			playerHealth -= 1;
		if (hitInfo.gameObject.tag == "MediumAsteroid")
			playerHealth -= 2;
		if (hitInfo.gameObject.tag == "LargeAsteroid")
			playerHealth -= 3;
		if (hitInfo.gameObject.tag == "Ammo")
			gunScript.ammoCount = gunScript.ammoCount + 5;
		if (hitInfo.gameObject.tag == "Fuel")
			fuelScript.fuel = fuelScript.fuel + 21;
	}
	
	public void ExplodeFuel () {
		deathByFuel = true;
		dead = true;
		var expIndex = Random.Range (0,explosions.Length);
		Instantiate(explosions[expIndex], transform.position, transform.rotation);
		Destroy (gameObject);
	}
	
	public void ExplodeAsteroid () {
		deathByAsteroid = true;
		var expIndex = Random.Range (0,explosions.Length);
		Instantiate(explosions[expIndex], transform.position, transform.rotation);
		Destroy (gameObject);
	}
	
	public void Nuke () {
		deathByNuke = true;
	}
}
