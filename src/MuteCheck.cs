/*
 * Applies the saved mute setting to the global audio volume each frame, reading it once in Start.
 */
using UnityEngine;


[System.Serializable]
public class MuteCheck : MonoBehaviour {
	
	public string soundMode;
	
	public MuteCheck () {
		soundMode = "On";
	}

	public virtual void Start () {	
		soundMode = PlayerPrefs.GetString("muteMode");
	}

	public virtual void Update () {
		
		if(soundMode == "On")
			AudioListener.volume = 1;
		
		if(soundMode == "Off")
			AudioListener.volume = 0;
		
	}
}
