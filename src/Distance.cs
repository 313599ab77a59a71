/*
 * One second after start, counts distance up by one each second while the player lives and shows
 * it on a label. After death, each frame writes the distance to the finalScore preference.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Distance : MonoBehaviour {

	public GUIText distanceText;
    public int distance;
    public int currentScore;
    public Health playerHealth;
    
    public IEnumerator Start () {
    
    	yield return new WaitForSeconds(1);
    	InvokeRepeating("DistanceCount", 0, 1);
    }
    
    public void Update () {

    	if (playerHealth.dead == true)
    		PlayerPrefs.SetInt ("finalScore", distance);
    }
    
    public void DistanceCount () {

    	if (playerHealth.dead == false){
    		distance += 1;
			distanceText.text = "Distance : " + distance;
		}
    }
}
