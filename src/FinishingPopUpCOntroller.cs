using UnityEngine;
using System.Collections;
using DG.Tweening;
using ChartboostSDK;
/// <summary>
/// End-of-level popup: judges win or fail, awards stars, saves progress and handles revive, store,
/// ads, share and rating.
/// </summary>
public class FinishingPopUpCOntroller : MonoBehaviour
{
public GameObject popUp;
	public GameObject reviveBtn;
	public GameObject EarnedCoin;
	public GameObject Black;
	public GameObject gameover;
	public GameObject Star;
	public GameObject fb;
	public GameObject twitter;
	public GameObject TotalCoined;
	
	int reviveDear, reviverabbit, reviveBird, reviveDog;
	int TargetDear, TargetRabbit,TargetBird,TargetDog;
	bool isPause;
	bool share;
	bool targetFill;
	float[] posx={-1.06f,-0.03f, 1.02f};
	float[] posy={0.99f,1.24f,1.01f};
	float[] rotate={15.08f,0,-29.66f};
	bool storeShown;
	
	//Finishing the game 
	public void FinishGame(int level,int dear,int rabbit,int bird,int dog,int coin,int totalcoin)
	{
		
		gameover.SetActive(true);
		// Kills stored from before a revive are added back so the target check counts the whole
		// level.
		dear=dear+reviveDear;
		rabbit=rabbit+reviverabbit;
		bird=bird+reviveBird;
		dog=dog+reviveDog;
		TargetDear=GameObject.Find("LevelDesignController").GetComponent<LevelDesignController>().levelaim[0];
		TargetRabbit=GameObject.Find("LevelDesignController").GetComponent<LevelDesignController>().levelaim[1];
		TargetBird = GameObject.Find("LevelDesignController").GetComponent<LevelDesignController>().levelaim[2];
		TargetDog=GameObject.Find("LevelDesignController").GetComponent<LevelDesignController>().levelaim[3];
		//Checking Weather player has finished the target to win the game if he had then a levelclear pop up will appear else a level fail pop up will appear.
		if(dear>=TargetDear &&rabbit>=TargetRabbit&&bird>=TargetBird&&dog>=TargetDog)
		{	
			popUp.GetComponent<tk2dSprite>().SetSprite("level cleared (2)");
			targetFill=true;
			//Cleared the level so the user data will be saved and he will be able to play the next level.
			saveData();
			// A cleared level cannot be revived, so the button is disabled and greyed out.
			reviveBtn.GetComponent<BoxCollider>().enabled=false;
			reviveBtn.transform.GetChild(0).GetComponent<tk2dSlicedSprite>().color=new Color(0.3f,0.3f,0.3f,1f);
			EarnedCoin.GetComponent<tk2dTextMesh>().text=coin.ToString();
			TotalCoined.GetComponent<tk2dTextMesh>().text=totalcoin.ToString();
			// Stars appear after a delay so they land once the popup has bounced in.
			StartCoroutine(starPlace());
		}
		else
		{
			popUp.GetComponent<tk2dSprite>().SetSprite("level failed");
			targetFill=false;	
           	//All Active a pop up for revival by watching add.
			reviveBtn.SetActive(true);
			EarnedCoin.GetComponent<tk2dTextMesh>().text=coin.ToString();
			TotalCoined.GetComponent<tk2dTextMesh>().text=totalcoin.ToString();
		}
		PopUpAppear();
	}
	
	//Saving the stars of the level when more stars were earned than before, and unlocking the next level.
	void saveData()
	{
		int level = GameObject.Find("GlobalObject").GetComponent<GlobalObjectCOntroller>().levelNo;
		// starCount is one more than the stars earned, hence stars-1 below; e.g. starCount 3
		// stores 2 stars.
		int stars = GameObject.Find("Main Camera").GetComponent<CameraObjectPositioning>().starCount;
		// The best star count is kept; a worse replay never lowers it.
		if(GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[level-1]<stars-1)
		{
			GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[level-1]=stars-1;
		}
			// The next level is unlocked only when this level is the furthest reached, so
			// replaying an old level does not move progress back.
			if(level>=GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().levelNo){
				print(level);
			GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().levelNo=level+1;
		}
	}
	//Providing delay in the starting of placing the star for the effect.
	IEnumerator starPlace()
	{
		yield return new WaitForSeconds(1.05f);
		int stars = GameObject.Find("Main Camera").GetComponent<CameraObjectPositioning>().starCount;
		int i=0;
		// Spawns one star per earned star, 0.15 s apart; posx, posy and rotate have three entries,
		// so at most three stars can be placed.
		while(i<stars-1)
		{
			if(GameObject.Find("SoundManger")){
			GameObject.Find("SoundManger").GetComponent<SoundManagerController>().StarSound();
			}
			GameObject starPrefab =(GameObject)Instantiate(Star);
			starPrefab.transform.parent = this.gameObject.transform;
			print(i);
			starPrefab.transform.localPosition = new Vector3(posx[i],posy[i],0);
			
			Quaternion spawnRotation = new Quaternion();
			spawnRotation.eulerAngles=new Vector3(0,0,rotate[i]);
			starPrefab.transform.localRotation=spawnRotation;
			yield return new WaitForSeconds(0.15f);
			i++;
		}
	}
	//The pop up will appear after game over and effects will start also with a sound.
	void PopUpAppear()
	{   
		// The sound is chosen from the sprite name set in FinishGame, so these names must match
		// exactly.
		if(popUp.GetComponent<tk2dSprite>().CurrentSprite.name=="level failed"){
			if(GameObject.Find("SoundManger")){
			GameObject.Find("SoundManger").GetComponent<SoundManagerController>().levelFail();
			}
		}
		if(popUp.GetComponent<tk2dSprite>().CurrentSprite.name=="level cleared (2)")
		{
			if(GameObject.Find("SoundManger")){
			GameObject.Find("SoundManger").GetComponent<SoundManagerController>().levelClear();
			}
		}
		Black.SetActive(true);
		transform.DOLocalMove(new Vector3(0,0.7f,45),1).SetEase(Ease.OutBounce);
		// The ad waits 1.5 s so the one-second bounce finishes first.
		Invoke("ShowAD",1.5f);
	}
	
	void ShowStore()
	{
		// Ignores clicks while the store panel is still moving, so toggles cannot stack.
		if(!DOTween.IsTweening(GameObject.Find("StoreScriptController").transform))	
		{
			if(storeShown==false)
			{
				storeShown=true;
				Vector3 vec=new Vector3(0,1.93f,29f);
				GameObject.Find("StoreScriptController").transform.DOLocalMove(vec,1).SetEase(Ease.InSine);
				// The game pauses only after the one-second slide in ends.
				Invoke("GamePause",1);
			}
			else
			{
				// Closing before the pending pause fires cancels it, so GamePause runs once and
				// the pause state stays in step with the panel.
				CancelInvoke("GamePause");
				GamePause();
				storeShown=false;
				Vector3 vec=new Vector3(26,1.93f,29f);
				GameObject.Find("StoreScriptController").transform.DOLocalMove(vec,1).SetEase(Ease.InBack);
			}
		}
	}
	void Update()
	{
		if(isPause==true)
		{
			GameObject.Find("CoinCOunter").GetComponent<tk2dTextMesh>().text=GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().TotalCoin.ToString();
			// While paused the time scale is forced to 0 each frame and the coin label is
			// refreshed, so purchases in the store show at once.
			Time.timeScale = 0;
		}
	}

	void GamePause ()
	{	
		if(isPause==true){
		isPause=false;
		}
		else{
		isPause=true;
		}
	
	}
	
	void ShowAD()
	{ 
		if(PlayerPrefsX.GetBool("removeAd")==false){
			Chartboost.showInterstitial(CBLocation.GameOver);
		}
	}
	//Reviveing the player if it has been clicked by watching a add
	public void Revive()
	{   
		gameover.GetComponent<GameOverAnimationController>().StartGameAnim();
		// Moves the earned stars back before play resumes.
		GameObject.Find("Main Camera").GetComponent<CameraObjectPositioning>().PlaceStar();
		
		transform.DOLocalMove(new Vector3(0,9.91f,transform.position.z),1).SetEase(Ease.InBack);
		GameObject.Find("ShotArea").GetComponent<LevelController>().StartGame();
		Black.SetActive(false);
	}
	//Continuing to the next level, but before that the level number will be incremented and his station will be upgraded.
	void Next()
	   {
		transform.DOLocalMove(new Vector3(0,10.99f,45),0.4f).SetEase(Ease.OutSine);
		GameObject.Find("ScreenSot").GetComponent<ScreenShotController>().show();
		
		// Progress is saved again here; the best-only and furthest-only checks make a repeat save
		// change nothing.
		if(targetFill ==true){
			int level = GameObject.Find("GlobalObject").GetComponent<GlobalObjectCOntroller>().levelNo;
			int stars = GameObject.Find("Main Camera").GetComponent<CameraObjectPositioning>().starCount;
			if(GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[level-1]<stars-1)
			{
			GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[level-1]=stars-1;
			}
		if(level>=GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().levelNo){
				print(level);
				GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().levelNo=level+1;
			}
		}
	}
	
	// If the player doesn't click on the next button so as to save his level then also we want to save his level and increase his station but he can do this only if the level will be increased by min 1 star. So we need to stop him using the next level and if he likes revisit a level then the data should not be saved until he wins the next or current level.
	void Restart()
	{
		// Saving before reload keeps a cleared level's result even if Next was never pressed; a
		// failed level saves nothing.
		if(targetFill ==true){
			int level = GameObject.Find("GlobalObject").GetComponent<GlobalObjectCOntroller>().levelNo;
			int stars = GameObject.Find("Main Camera").GetComponent<CameraObjectPositioning>().starCount;
			if(GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[level-1]<stars-1)
			{
			GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[level-1]=stars-1;
			}
			if(level>=GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().levelNo){
				print(level);
				GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().levelNo=level+1;
			}
		}
		
		Application.LoadLevel("GameScene");
	}
	//loading home sceen
	void Home()
	{
	Application.LoadLevel("MapScene");
	}
  // for facebook page
	void Facebook()
	{
		fb.GetComponent<FacebookShare>().FbShare();
	}
	// for twitter
	void Twitter()
	{
		twitter.GetComponent<TweeterShare>().Sharetweet();
	}
	
	//this will play when the user click on the share button the two buttons will go down and tween will be happening (breathing effects and waving)
	void Share()
	{
		if(share==false)
		{
			share=true;
			// Every running tween is stopped, not just these buttons, before they move.
			DOTween.KillAll(false);
			fb.transform.DOLocalMove(new Vector3(1.34f, 0.5f, 0.01f), 0.5f);
			twitter.transform.DOLocalMove(new Vector3(1.34f, -0.35f, 0.01f), 0.5f);
		}
		else
		{
			share=false;
			DOTween.KillAll(false);
			fb.transform.DOLocalMove(new Vector3(0,0f,0.01f), 0.5f);
			twitter.transform.DOLocalMove(new Vector3(0,0f,0.01f), 0.5f);
		}
	}
	
	void RateUs()
	{
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
}
