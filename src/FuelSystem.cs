/*
 * Drains fuel by one percent every 0.75 seconds and shows it as a percentage. Fuel is capped at
 * 100, and the drain stops once fuel reaches zero or the player dies.
 */
using UnityEngine;

[System.Serializable]
public class FuelSystem : MonoBehaviour {
    
    public bool stopCount;
    public int fuel;
    public GUIText fuelText;
    public Health playerHealth;
    public FuelSpawner fuelSpawnerScript;
    
    public FuelSystem () {
        fuel = 102;
    }
    
    public void Start () {
    	InvokeRepeating("FuelCount", 0, .75f);
    }
    
    public void Update () {

		if (fuel <= 0)
    		stopCount = true;
    	// Pickups add 21, so a pickup at 90 fuel gives 111 until this clamp brings it back to 100.
    	if (fuel >= 100)
    		fuel = 100;
    	if (playerHealth.dead == true)
    		stopCount = true;
    }

	public void FuelCount () {
    	if (stopCount == false){
	    	fuel -= 1;
	    	fuelText.text = fuel + "%";
		}
	} 
}
