/*
 * When the scene starts and the stored removeAd flag is false, builds a bottom smart banner and
 * loads it with a default ad request.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobManager : MonoBehaviour
{
	void Start ()
	{		
		if(!PlayerPrefsX.GetBool("removeAd"))
		{
			RequestBanner();
		}        
	}

	private void RequestBanner()
	{
		string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
		BannerView bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
}
