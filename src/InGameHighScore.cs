/*
 * Shows the larger of the saved high score and the current distance. When the two are equal
 * neither branch runs, and the label keeps its previous text.
 */
using UnityEngine;

[System.Serializable]
public class InGameHighScore : MonoBehaviour {
	
	public int highScore;
	public GUIText highScoreText;
	
	public Distance distanceScript;
	
	public void Start () {
		highScore = PlayerPrefs.GetInt ("finalSavedScore");
	}
	
	public void Update () {
		if (highScore > distanceScript.distance)
			highScoreText.text = "Highscore : " + highScore;
		if (distanceScript.distance > highScore)
			highScoreText.text = "Highscore : " + distanceScript.distance;
	}
}
