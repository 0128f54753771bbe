/*
 * On start, sets the Android and iOS publisher keys, caches ads, then shows one at once.
 */
using UnityEngine;

public class AdBuddiz : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdBuddizBinding.SetAndroidPublisherKey ("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.SetIOSPublisherKey ("YOUR_ADBUDDIZ_PUBLISHER_KEY"); 
		AdBuddizBinding.CacheAds ();
		AdBuddizBinding.ShowAd ();
		Debug.Log ("Displaying Ad");
	}
}
