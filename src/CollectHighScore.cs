using UnityEngine;

[System.Serializable]
public class CollectHighScore : MonoBehaviour {
	
	public int savedScore;
	
	public TextMesh highScoreText;
		
	public virtual void Start(){		
		
		//if the score from the last game is greater the the saved high score
		if(PlayerPrefs.GetInt("finalScore") > PlayerPrefs.GetInt("finalSavedScore")){
			savedScore = PlayerPrefs.GetInt("finalScore"); //take then final score and set it the the integer
			PlayerPrefs.SetInt("finalSavedScore", savedScore); //set that final score int to the saved high score
		}
		
		if(PlayerPrefs.GetInt("finalScore") < PlayerPrefs.GetInt("finalSavedScore")){
			savedScore = PlayerPrefs.GetInt("finalSavedScore");
			PlayerPrefs.SetInt("finalSavedScore", savedScore);
		}
		

	}
	
	public virtual void Update(){
		
		//set the saved high score to a variable so that it can be seen on the main menu
		int highScore = PlayerPrefs.GetInt("finalSavedScore");
		highScoreText.text = "Highscore : " + highScore;
	}
}
