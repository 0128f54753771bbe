/*
 * Toggles sound effects, storing on or off under the sound preference key, which the other buttons
 * read before playing their click.
 */
using UnityEngine;

public class SoundButton : MonoBehaviour {

    public UISprite sprite;
    public string buttonname_off;
    public string buttonname_on;

    void Awake() {
        if (PlayerPrefs.HasKey("sound")) {
            if (PlayerPrefs.GetString("sound") == "on") {
                sprite.spriteName = buttonname_on;
            } else {
                sprite.spriteName = buttonname_off;
            }
        } else {
        	// With no saved key, sound defaults to on and is written immediately, so the other
        	// buttons find a value.
        	PlayerPrefs.SetString("sound", "on");
            sprite.spriteName = buttonname_on;
        }
    }

    void OnClick() {
        if(sprite.spriteName == buttonname_on) {
            sprite.spriteName = buttonname_off;
            PlayerPrefs.SetString("sound", "off"); 
        }
		else {
			sprite.spriteName = buttonname_on;
        	PlayerPrefs.SetString("sound", "on");
		}
        if(PlayerPrefs.GetString ("sound")== "on") {
            audio.Play();
        }
    }

}
