/*
 * Toggles background music, saving the choice under the music preference and raising bgMusicOFF or
 * bgMusicON. The sprite name records the current state, and a click sound plays only when the
 * sound preference is on.
 */
using UnityEngine;

public class MusicButton : MonoBehaviour {

    public UISprite sprite;
    public string buttonname_off;
    public string buttonname_on;

    public delegate void musicHandler();
    public static event musicHandler bgMusicOFF;
    public static event musicHandler bgMusicON;

    /// <summary>
    /// With no saved music key, the sprite keeps its existing name.
    /// </summary>
    void Awake() {
        if (PlayerPrefs.HasKey("music")) {
            if (PlayerPrefs.GetString("music") == "on") {
                sprite.spriteName = buttonname_on;
            } else {
                sprite.spriteName = buttonname_off;
            }
        }
    }

    void OnClick() {
        if(sprite.spriteName == buttonname_on) {
            sprite.spriteName = buttonname_off;
            PlayerPrefs.SetString("music", "off"); 
            bgMusicOFF();
        }
		else {
			sprite.spriteName = buttonname_on;
        	PlayerPrefs.SetString("music", "on");
            bgMusicON();
		}
        if(PlayerPrefs.GetString ("sound")== "on") {
            audio.Play();
        }
    }

}
