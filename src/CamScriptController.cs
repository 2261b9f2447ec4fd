/*
 * Runs an upgrade shop for shots, reload time and reticle size, whose values live on the
 * PalyerPrefControllerScript of the "PlayerPrefsStore" object. Start caches those values and fills
 * the price and coin labels. Each purchase method rereads the coin total and checks it against the
 * price. On success it writes the reduced total and the upgraded value back to the store and
 * refreshes the labels. When coins fall short, or an upgrade has reached its end, Scenetext gets a
 * message and is tweened up and then back to zero scale.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CamScriptController : MonoBehaviour
{
		/// <summary>
		/// Reload-time prices are indexed by refreshTime / 2, so a reload time of 10 costs
		/// timerPrice[5] = 1100; refreshTime must stay between 0 and 21 to index inside the 11
		/// entries.
		/// </summary>
		int[] timerPrice = {0,0,2000,1500,1300,1100,900,700,500,300,100};
		int coin=0;
		/// <summary>
		/// Holds snapLimit - 3, the multiplier for the next shot's price of limit * 50.
		/// </summary>
		int limit=0;
		int refreshTime=0;
		float snapArea=0;
		public GameObject Scenetext;
    // Use this for initialization
   	void Start ()
   	{
			coin = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin;
			limit = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().snapLimit;
			refreshTime = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().ReloadTime;
			snapArea = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize;

			// A stored snapLimit of 5 gives limit 2, so the next shot is shown as costing 100.
			limit = limit - 3;
			GameObject.Find ("ShotText").GetComponent<tk2dTextMesh> ().text = "# No of Shots: " + GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().snapLimit;
			GameObject.Find ("ShotText1").GetComponent<tk2dTextMesh> ().text = (limit * 50).ToString ();
			GameObject.Find ("SIzeText").GetComponent<tk2dTextMesh> ().text = "# Reticle Size: " + snapArea.ToString ();
				
			int sizePrice=0;
			// Exact float matches map the size to its upgrade price, from 500 at 0.2 to 2500 at
			// 0.45; any other size, such as 0.5, leaves the price at 0.
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.2f){
				sizePrice=500;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.25f){
				sizePrice=1000;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.30f){
				sizePrice=1500;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.35f){
				sizePrice=2000;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.40f){
				sizePrice=2000;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.45f){
				sizePrice=2500;
			}
		GameObject.Find ("SIzeText1").GetComponent<tk2dTextMesh> ().text = sizePrice.ToString ();
		GameObject.Find ("TotalCoin").GetComponent<tk2dTextMesh> ().text = coin.ToString ();
		int timer =timerPrice[refreshTime/2];
		GameObject.Find ("TimeText1").GetComponent<tk2dTextMesh> ().text = timer.ToString ();
		
		}
		
		/// <summary>
		/// Buys one more shot. With snapLimit 5 and 300 coins the price is 100, leaving 200 coins;
		/// snapLimit becomes 6 and the next price 150.
		/// </summary>
		void LimitUpdate(){
			print (coin);
			coin = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin;

			if (coin >= limit * 50) {
				// Shrinks away any message still on screen before the purchase goes ahead.
				Scenetext.transform.DOScale(new Vector3(0.0f,0.0f,0.0f), 1.0f).SetDelay(0.0f);
				GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin = coin - limit * 50;
				if (GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin < 0) {
					GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin = 0;
				}
				coin = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin;

				GameObject.Find ("TotalCoin").GetComponent<tk2dTextMesh> ().text = coin.ToString ();

				GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().snapLimit++;

				// Recomputes limit from the incremented store value, so the next purchase and the
				// label below use the new price.
				limit = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().snapLimit;
				limit = limit - 3;

				GameObject.Find ("ShotText").GetComponent<tk2dTextMesh> ().text = "# No of Shots: " + GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().snapLimit;
				// After the increment, limit already equals the new snapLimit - 3, so this label
				// shows the price of the next shot.
				GameObject.Find ("ShotText1").GetComponent<tk2dTextMesh> ().text = (limit * 50).ToString ();
			} else {
				Scenetext.GetComponent<tk2dTextMesh> ().text = "Not Enough Coins! \n Click Store to Buy Coins.";
				Scenetext.transform.DOScale(new Vector3(0.4f,0.4f,1.0f), 2.0f);
				Scenetext.transform.DOScale(new Vector3(0.0f,0.0f,0.0f), 1.0f).SetDelay(4.0f);
			}
		}
		
		/// <summary>
		/// Shows the shortage message. Both tweens start at once, and the 4-second delay lets the
		/// 2-second grow finish first, so the message stays full size for about 2 seconds before
		/// shrinking over 1 second.
		/// </summary>
		void CoinText(){
			Scenetext.GetComponent<tk2dTextMesh> ().text = "Not Enough Coins! \n Click Store to Buy Coins.";
			Scenetext.transform.DOScale(new Vector3(0.4f,0.4f,1.0f), 2.0f);
			Scenetext.transform.DOScale(new Vector3(0.0f,0.0f,0.0f), 1.0f).SetDelay(4.0f);
		}
		
		/// <summary>
		/// Buys a reload time 2 lower while refreshTime is above 2. At 10 with 1500 coins it pays
		/// timerPrice[5] = 1100, leaving 400, and the label then shows the price for 8, which is
		/// timerPrice[4] = 1300.
		/// </summary>
		void refreshTimeUpdate(){
			if(refreshTime>2){
			coin = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin;
			if (coin >= timerPrice[refreshTime/2]) {
				Scenetext.transform.DOScale(new Vector3(0.0f,0.0f,0.0f), 1.0f).SetDelay(0.0f);
				GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin = coin-timerPrice[refreshTime/2];
				if (GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin < 0) {
					GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin = 0;
				}
				// The deduction above used the old index, so lowering refreshTime only now moves
				// the label to the next price.
				refreshTime = refreshTime-2;
				GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().ReloadTime = refreshTime;
				GameObject.Find ("TimeText").GetComponent<tk2dTextMesh> ().text = "# Reload Time: " + refreshTime;
				GameObject.Find ("TimeText1").GetComponent<tk2dTextMesh> ().text = timerPrice [refreshTime / 2].ToString ();
				coin = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin;
				GameObject.Find ("TotalCoin").GetComponent<tk2dTextMesh> ().text = coin.ToString ();

			} else {
				CoinText ();
			}
		}else{
			// At a reload time of 2 or less, no purchase is made; the price label is zeroed and
			// the end message is shown.
			GameObject.Find ("TimeText1").GetComponent<tk2dTextMesh> ().text = "0";
			Scenetext.GetComponent<tk2dTextMesh> ().text = "No More update!";
			Scenetext.transform.DOScale(new Vector3(0.4f,0.4f,1.0f), 2.0f);
			Scenetext.transform.DOScale(new Vector3(0.0f,0.0f,0.0f), 1.0f).SetDelay(4.0f);
		}
		}
		
		/// <summary>
		/// Buys a reticle 0.05 larger while the cached size is below 0.50, pricing it by the same
		/// exact-match table as Start.
		/// </summary>
		void reticleSizeUpdate(){
			int sizePrice=0;
			if(snapArea<0.50f){
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.2f){
				sizePrice=500;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.25f){
				sizePrice=1000;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.30f){
				sizePrice=1500;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.35f){
				sizePrice=2000;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.40f){
				sizePrice=2000;
			}
			if(GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize==0.45f){
				sizePrice=2500;
			}
			Scenetext.transform.DOScale(new Vector3(0.0f,0.0f,0.0f), 1.0f).SetDelay(0.0f);
			coin = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin;
			// Needs strictly more coins than the price, so with a price of 1500, exactly 1500
			// coins shows the shortage message.
			if (coin > sizePrice ) {
				GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin = coin-sizePrice;
				if (GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin < 0) {
					GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin = 0;
				}
				
				// Rounded to two places, as repeated float additions would drift off the values
				// listed above and later price lookups would fall through to 0.
				snapArea = (float)System.Math.Round (snapArea+0.05f, 2);
				
				GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().SnapShotAreaSize = snapArea;
				print (snapArea);
				GameObject.Find ("SIzeText").GetComponent<tk2dTextMesh> ().text = "# Reticle Size: " + snapArea.ToString ();

				// Shows the paid price plus 500; after buying at 0.30 for 1500, the new size 0.35
				// shows 2000.
				GameObject.Find ("SIzeText1").GetComponent<tk2dTextMesh> ().text = (sizePrice+500).ToString();
				// The last step reaches 0.50 exactly, so no further price is shown.
				if(snapArea==0.50f){
					GameObject.Find ("SIzeText1").GetComponent<tk2dTextMesh> ().text = "0";
				}
				coin = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript> ().TotalCoin;
				GameObject.Find ("TotalCoin").GetComponent<tk2dTextMesh> ().text = coin.ToString ();
			} else {
				CoinText();
			}
		}else{
			GameObject.Find ("SIzeText1").GetComponent<tk2dTextMesh> ().text = "0";
			Scenetext.GetComponent<tk2dTextMesh> ().text = "No More update!";
			Scenetext.transform.DOScale(new Vector3(0.4f,0.4f,1.0f), 2.0f);
			Scenetext.transform.DOScale(new Vector3(0.0f,0.0f,0.0f), 1.0f).SetDelay(4.0f);
		}
	}
}
