/*
 * Initializes the ad service with a platform-specific game ID on Start. Show counts every call,
 * and an ad plays only on every tenth call when one is ready.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public class Ads : MonoBehaviour {

	private static int ads = 0;

	// Use this for initialization
	void Start () {
		if(Application.platform == RuntimePlatform.Android) 
			Advertisement.Initialize("YOUR_ANDROID_GAME_ID");
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
			Advertisement.Initialize("YOUR_IOS_GAME_ID");
		else
			Advertisement.Initialize("YOUR_DEFAULT_GAME_ID");
	}

	public static void Show() {
		// The counter goes up even when no ad is ready, so calls 10 and 20 can show an ad but call
		// 11 cannot.
		ads ++;
		if (Advertisement.IsReady() && ads%10 == 0)
		{
			Advertisement.Show(); 
		}
	}
}
