/*
 * Closes the pause panel through the assigned PauseButtonHandler, whose pullDown also raises
 * resumeGame, then plays a click if sound is on.
 */
using UnityEngine;

public class ResumeButtonHandler : MonoBehaviour {
	public PauseButtonHandler pbHandler;
	
	void OnClick() {	
		if (pbHandler != null)
		{
        	pbHandler.pullDown();
		}
		else
		{
			Debug.Log("assign the pause button");
		}
        if(PlayerPrefs.GetString ("sound")== "on") {
            audio.Play();
        }
	}
	
}
