/*
 * Initializes the AppLovin SDK and preloads an interstitial unless ads were removed, then shows
 * that interstitial on the first frame.
 */
using UnityEngine;

public class ApplovinManager : MonoBehaviour 
{
	bool adIsShow;
	void Start () 
	{
		if(!PlayerPrefsX.GetBool("removeAd"))
		{
		    AppLovin.InitializeSdk ();
			AppLovin.PreloadInterstitial();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!PlayerPrefsX.GetBool("removeAd"))
		{
			// adIsShow limits the show call to one time for each component instance.
			if(!adIsShow)
			{
				AppLovin.ShowInterstitial();
				adIsShow =true;
			}			
		}
	}
}
