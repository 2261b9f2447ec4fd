/*
 * Counts photo shots taken by clicking this object, up to a limit read once at Start, and shows
 * the tally as "count / limit". When the limit is hit the refresh button pulses. refresh() spins
 * it and starts a timed coroutine that resets the count after the reload time. Clicks made before
 * that reset only show reload prompts. Pause state is enforced through Time.timeScale every frame,
 * and a two-step yes() confirms leaving to the main menu.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class AnimalPrefabController : MonoBehaviour {

	/// <summary>
	/// limit and refreshTime are copied from the "PlayerPrefsStore" object in Start, and count
	/// climbs from 0 to limit.
	/// </summary>
	int limit =0;
	float refreshTime=0;
	int count=0;

   public  GameObject text,Scenetext,refeshBtn,pausebtn,SolidBlack;

	/// <summary>
	/// startRotate stays true from refresh() until ActiveShot finishes. isPause drives
	/// Time.timeScale.
	/// </summary>
	bool startRotate =false;
	bool isPause =false;
	/// <summary>
	/// The first accepted yes() only changes the prompt. The next one leaves.
	/// </summary>
	int yesClick=0;

	void Update()
	{
		if (startRotate) {
						// 90 × 4 = 360 degrees per second about Z.
						refeshBtn.transform.Rotate (new Vector3 (0, 0, 90) * Time.deltaTime * 4);
		}

		// Written every frame, so any other change to timeScale is overwritten by the next Update.
		if (isPause) {
						Time.timeScale = 0;
				} else {
						Time.timeScale =1;
				}

	}
	void Start () {
		limit =GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().snapLimit;
		refreshTime=GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().ReloadTime;

		text.GetComponent<tk2dTextMesh> ().text =count+" / "+limit;

		
	}

	void pause()
	{
		// The interstitial is skipped once the "removeAd" flag is true.
		if (!PlayerPrefsX.GetBool ("removeAd")) { 
			ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Pause);			
				}		
		StartCoroutine (viewPauseMenu ());
		
	}

	IEnumerator viewPauseMenu()
	{
		SolidBlack.SetActive (true);
		// Screen point at one seventh of the width, mid height, depth 75, used as the bar's
		// on-screen target.
		Vector3 Posforbar = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width /7f, Screen.height / 2f, 75));
		pausebtn.transform.DOLocalMove (Posforbar, 0.7f, false).SetEase(Ease.OutBack);
		// isPause flips only after the 0.7 s slide. With timeScale 0 earlier, the tween and this
		// wait would freeze.
		yield return new WaitForSeconds(0.7f);
		isPause =!isPause;

	}

	void closePauseMenu()
	{
		SolidBlack.SetActive (false);

		Vector3 Posforbar = new Vector3(-22.04f, 0.12f,75);
		pausebtn.transform.DOLocalMove (Posforbar,0.7f).SetEase(Ease.InSine);
		// Flipped at once, so timeScale is back to 1 next frame and the slide-out tween can run.
		isPause =!isPause;
	}

	void MainMenu()
	{
		Application.LoadLevel ("MapScene");
	}

	void Restart()
	{
		Application.LoadLevel ("GameScene");
	}

	void MainMenuScene()
	{
		Application.LoadLevel ("MainMenu");
	}



	void yes()
	{
		GameObject bar= GameObject.Find ("ReloadMsg");
	
	if(yesClick==0){
			// Clicks are ignored while the message bar is still moving.
			if(!DOTween.IsTweening(bar.transform))
			{
				yesClick++;
				GameObject.Find ("MsgText").GetComponent<tk2dTextMesh> ().text = "Ready to leave? ";
			}

		}
		else{
		
		
		if(!DOTween.IsTweening(bar.transform))
		{
				bar.transform.DOLocalMove(new Vector3(10.93f,2.27f,46f),0.4f,false).SetEase(Ease.InBack);
				// Loads after 0.5 s, just after the 0.4 s slide-out ends.
				Invoke("MainMenuScene",0.5f);

		}
		}


	}
	void No()
	{
		GameObject bar= GameObject.Find ("ReloadMsg");
				bar.transform.DOLocalMove(new Vector3(10.93f,2.27f,46f),0.4f,false).SetEase(Ease.InBack);
				// Resets the counter so the next yes() asks again.
				yesClick=0;

	}
		
	void OnMouseDown()
	{
		// At the limit, clicks show prompts instead of shooting. startRotate tells whether a
		// reload is already running.
		if (count == limit) {
						if (startRotate) {
								GameObject bar = GameObject.Find ("ReloadMsg");
								if (!DOTween.IsTweening (bar.transform)) {
										GameObject.Find ("MsgText").GetComponent<tk2dTextMesh> ().text = "make it faster!! \n wanna it Now ??";
										bar.transform.DOLocalMove (new Vector3 (3.15f, 2.27f, 46f), 0.4f, false).SetEase (Ease.OutBounce);
								}
								Scenetext.GetComponent<tk2dTextMesh> ().text = "Reloading... !!";
								// Grows to full size three times over 3 s, then the shrink delayed
								// to 3.2 s hides it.
								Scenetext.transform.DOScale (new Vector3 (1, 1, 1), 1).SetLoops (3);
								Scenetext.transform.DOScale (new Vector3 (0, 0, 0), 1).SetDelay (3.2f);
				
						} else {
								if(GameObject.Find("SoundManger"))
				{GameObject.Find("SoundManger").GetComponent<SoundManagerController> ().ReloadCam ();}
								GameObject bar = GameObject.Find ("ReloadMsg");
								if (!DOTween.IsTweening (bar.transform)) {
										GameObject.Find ("MsgText").GetComponent<tk2dTextMesh> ().text = "make it faster!! \n wanna it Now ??";
										bar.transform.DOLocalMove (new Vector3 (3.15f, 2.27f, 46f), 0.4f, false).SetEase (Ease.OutBounce);
								}
								print ("Something");
								Scenetext.GetComponent<tk2dTextMesh> ().text = "Reload Camera !!";
								Scenetext.transform.DOScale (new Vector3 (1, 1, 1), 1).SetLoops (3);
								Scenetext.transform.DOScale (new Vector3 (0, 0, 0), 1).SetDelay (3.2f);
						}
				
		}
		else
		{
			if(GameObject.Find("SoundManger"))
			{GameObject.Find("SoundManger").GetComponent<SoundManagerController> ().CameraSHutter ();}
		// LevelController.AfterShot runs 0.2 s later.
		StartCoroutine (takeShot());
		count++;

		text.GetComponent<tk2dTextMesh> ().text =count+" / "+limit;
		if(count==limit)
		{
			// Loops forever (-1) between 1.2 and 1.0 until refresh() kills it.
			refeshBtn.transform.DOScale(new Vector3(1.2f,1.2f,1f),1).SetLoops(-1).ChangeEndValue(new Vector3(1.0f,1.0f,1f),1,false);
		}
		}
	}

	IEnumerator takeShot()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("ShotArea").GetComponent<LevelController> ().AfterShot ();
		
	}

	void refresh()
	{
		// Stops the pulse before restoring scale 0.8, so the tween cannot overwrite it.
		DOTween.Kill (refeshBtn.transform);
		refeshBtn.transform.localScale = new Vector3 (0.8f, 0.8f, 1);
		Scenetext.transform.localScale = new Vector3 (0, 0, 1);
		DOTween.Kill (Scenetext.transform);
		startRotate = true;
		StartCoroutine (ActiveShot());
	}
		   
	IEnumerator ActiveShot()
	{
		// Scaled time, so a pause delays the reset.
		yield return new WaitForSeconds(refreshTime);
	
		count =0;
		startRotate =false;
		text.GetComponent<tk2dTextMesh> ().text =count+" / "+limit;
	}


}
