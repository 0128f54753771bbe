using UnityEngine;

/* -----------------------------------------------------
		'AudienceAudio' script implements audio 
		playback for cheers in stadium
------------------------------------------------------ */
public class AudienceAudio : MonoBehaviour {

    public AudioClip cheers1;
    public AudioClip cheers2;

	// Use this for initialization
	void Start () {
        // Range(0, 10) gives 0 to 9, so cheers1 plays 4 times in 10. Nothing plays unless the
        // sound preference is exactly "on".
        if (Random.Range(0, 10) > 5) {
            if (PlayerPrefs.GetString("sound") == "on") {
                audio.PlayOneShot(cheers1);
            }
        }
        else {
            if (PlayerPrefs.GetString("sound") == "on") {
                audio.PlayOneShot(cheers2);
            }
        }
	}
}
