/*
 * Shows the correctSprite object for an achievement only if PlayerPrefs holds a key named
 * entryString, checked once at Start.
 */
using UnityEngine;

public class AchievementEntry : MonoBehaviour {


	public GameObject correctSprite;

	public string entryString;
	// Use this for initialization
	void Start () {
		
		if (PlayerPrefs.HasKey (entryString)) {
						correctSprite.SetActive (true);
				} else {
			correctSprite.SetActive (false);
				}
		
	}
}
