/*
 * During normal play, fires a random bullet prefab on Jump while ammo remains. Each frame it
 * rewrites the ammo label and the low and empty warnings.
 */
using UnityEngine;

[System.Serializable]
public class Gun : MonoBehaviour {
	
	public GUIText lowAmmoText;
	public GUIText noAmmoText;
	public GUIText ammoText;
	
	public int ammoCount;
	public bool noAmmo;
	
	public GameObject[] bullet;

	public InGameGUI inGameGUIScript;
	
	public Gun () {
		ammoCount = 15;
	}
	
	public void Update () {
	
		// Shooting is checked before the flags below are refreshed, so noAmmo reflects the count
		// as of the previous frame.
		if (inGameGUIScript.guiMode == "InGame" && noAmmo == false && Input.GetButtonDown ("Jump"))
        	shoot();
        if (ammoCount <= 0)
        	noAmmo = true;
        if (ammoCount > 0)
        	noAmmo = false;
        if (ammoCount <= 5)
        	lowAmmoText.active = true;
        if (ammoCount > 5)
        	lowAmmoText.active = false;
        // At zero both earlier checks showed the low warning, so this block swaps it for the empty
        // one: 5 shows low, and 0 shows only empty.
        if (ammoCount <= 0) {
        	lowAmmoText.active = false;
        	noAmmoText.active = true;
        }
        if (ammoCount > 0)
        	noAmmoText.active = false;
        		
        ammoText.text = "" + ammoCount; 
        	
	}
	
	public void OnTriggerEnter (Collider hitInfo) {
	
	}
    
    public void shoot () {
        gameObject.audio.Play();
        var bulletIndex = Random.Range (0, bullet.Length);
        Instantiate(bullet[bulletIndex], transform.position, transform.rotation);
        ammoCount--;
    }
}    
