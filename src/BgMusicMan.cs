/*
 * Keeps one background-music player alive across scene loads and starts or stops its audio when
 * the static MusicButton events fire. At Start, playback begins only if the "music" preference
 * reads "on".
 */
using UnityEngine;

public class BgMusicMan : MonoBehaviour {

	//Singleton
	private static BgMusicMan instance = null;

	public static BgMusicMan Instance {
		get { return instance; }

	}

	void Awake () {

		// A second copy destroys itself and returns before subscribing, so this class adds only
		// one pair of handlers to the events.
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (gameObject);

		//subscribe to event triggers
		MusicButton.bgMusicOFF += new MusicButton.musicHandler (stopBg);
		MusicButton.bgMusicON += new MusicButton.musicHandler (playBg);
		
	}

	void OnDisable() {

		// Delegate removal matches on target and method, so a destroyed duplicate's OnDisable
		// leaves the surviving instance's handlers in place.
		MusicButton.bgMusicOFF -= new MusicButton.musicHandler (stopBg);
		MusicButton.bgMusicON -= new MusicButton.musicHandler (playBg);
	}

	void Start () {
		if (PlayerPrefs.GetString ("music") == "on") {
						audio.Play ();
				}
	}

	void playBg() {
		audio.Play ();
	}
		
	void stopBg() {
		audio.Stop ();
	}

}
