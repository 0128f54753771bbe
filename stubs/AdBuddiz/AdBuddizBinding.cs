// Stand-in for the AdBuddiz ad SDK's binding, not its code: there is no ad network here, so
// ShowAd prints an "ad:" line telling what it would show.
using UnityEngine;

public static class AdBuddizBinding
{
	static string publisherKey;
	static bool cached;

	public static void SetAndroidPublisherKey(string key)
	{
		publisherKey = key;
	}

	/// <summary>This is not iOS: the key is not used.</summary>
	public static void SetIOSPublisherKey(string key)
	{
	}

	public static void CacheAds()
	{
		cached = true;
	}

	/// <summary>Shows the cached interstitial, which is then used up.</summary>
	public static void ShowAd()
	{
		Engine.print("ad", cached ? "interstitial for publisher " + publisherKey : "none cached");
		cached = false;
	}
}
