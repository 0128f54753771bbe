/*
 * Routes a UI click by actionString: it toggles the music or sound sprite, loads a scene after a
 * short delay, opens a web page or wipes saved progress. It then plays a click sound if the
 * "sound" preference is "on".
 */
using UnityEngine;
using System.Collections;

public class ButtonHandler : MonoBehaviour {

	public UISprite sprite;

	public bool isOn = true;
	public string buttonname_off, buttonname_on,actionString;

	void OnClick () {

		// music button
		if (actionString == "action_music") {
			Debug.Log ("music button");
			// Only the sprite name flips between the two configured names; no preference is
			// written here.
			if( sprite.spriteName == buttonname_on) {
				sprite.spriteName = buttonname_off;
			}else {
				sprite.spriteName = buttonname_on;
			}

		//sound button
		}else if (actionString == "action_sound") {

			if( sprite.spriteName == buttonname_on) {
				sprite.spriteName = buttonname_off;
			}else {
				sprite.spriteName = buttonname_on;
			}

		//play game
		}else if (actionString == "action_play") {


			StartCoroutine(loadScene("world_1"));
			

			//info
		}else if (actionString == "action_info") {
			
			StartCoroutine(loadScene("info_scene"));

			//back to main menu
		}else if (actionString == "action_back") {

			StartCoroutine(loadScene("modi_menu"));

			//achievements
		}else if (actionString == "action_achievements") {

			StartCoroutine(loadScene("achievements"));

			//facebook
		}else if (actionString == "action_facebook") {
			

			Application.OpenURL("https://www.facebook.com/pages/example-page/0000000000");

		}else if (actionString == "action_reset_achieve") {
						
						// DeleteAll also clears the "sound" key, so the check below reads an empty
						// string and this button plays no click sound.
						PlayerPrefs.DeleteAll();
						Application.LoadLevel("achievements");
				}else if (actionString == "action_more") {
			
		}
		if (PlayerPrefs.GetString ("sound") == "on") {
			audio.Play ();
		}
	}

	/// <summary>
	/// Waits 0.2 seconds before loading, which gives the click sound started at the end of OnClick
	/// time to play before the scene is replaced.
	/// </summary>
	IEnumerator loadScene( string levelName) {
				yield return new WaitForSeconds (0.2f);
		Application.LoadLevel (levelName);
		}
}
