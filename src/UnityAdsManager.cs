/*
 * Shows Unity Ads rewarded videos and applies a reward once one finishes. The coin and revive
 * methods each set their own flag from whether an ad is ready, then ShowAd displays it with
 * AdCallbackhandler as the result callback and pauses game time until it closes. A finished ad
 * pays out for whichever flag is set and clears it; skipped or failed ads clear both.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class UnityAdsManager : MonoBehaviour {
private	bool showAdForCOin=false;
private	bool showAdforRevive=false;
	[SerializeField]
		string gameID = "YOUR_UNITY_ADS_GAME_ID";

	void Awake () {
		// The second argument turns on test mode.
		Advertisement.Initialize (gameID, true); 

	}

	void ShowAdForFreeCoin(){
		// The flag is set only when an ad is ready and shown, so no later ad's result acts on it.
		showAdForCOin = Advertisement.isReady ("rewardedVideo");
		ShowAd ("rewardedVideo");

	}
	void ShowAdForRevive(){
		showAdforRevive = Advertisement.isReady ("rewardedVideo");
		ShowAd ("rewardedVideo");
	}

	public void ShowAd (string zone = "rewardedVideo") {
		if (zone == string.Empty) {
			zone = null; 
		}

		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhandler;

		// When no ad is ready, nothing is shown and no callback fires.
		if (Advertisement.isReady (zone)) {
			Advertisement.Show (zone, options);
			StartCoroutine (WaitForAd ());
		}

	}

	void AdCallbackhandler(ShowResult result){
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Ad Finished. Rewarding player...");
			if (showAdForCOin) {
				showAdForCOin = false;
				// With 40 stored coins, 50 is shown on TotalCoin (or CoinCOunter when TotalCoin is
				// absent), then saved back.
				int totalMoney = GameObject.Find ("PlayerPrefsStore").	GetComponent<PalyerPrefControllerScript> ().TotalCoin;
				totalMoney = totalMoney + 10;
				if (GameObject.Find ("TotalCoin")) {
					GameObject.Find ("TotalCoin").GetComponent<tk2dTextMesh> ().text = totalMoney.ToString ();
				} else if (GameObject.Find ("CoinCOunter")) {
					GameObject.Find ("CoinCOunter").GetComponent<tk2dTextMesh> ().text = totalMoney.ToString ();
				}
				GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin = totalMoney;
			}
			if (showAdforRevive) {
				showAdforRevive = false;
				GameObject.Find ("FinishPopUp").GetComponent<FinishingPopUpCOntroller> ().Revive ();
			}

			break;
		case ShowResult.Skipped:
			showAdForCOin = false;
			showAdforRevive = false;
			Debug.Log ("Ad skipped. Son, I am dissapointed in you");
			break;
		case ShowResult.Failed:
			showAdForCOin = false;
			showAdforRevive = false;
			Debug.Log ("I swear this has never happened to me before");
			break;
		}
	}

	IEnumerator WaitForAd () {
		// Keeps the prior scale, such as 0.5, so play resumes at that speed.
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;

		yield return null;

		while (Advertisement.isShowing)
			yield return null;

		Time.timeScale = currentTimeScale;
	}
}
