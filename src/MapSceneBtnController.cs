/*
 * Drives the level selection map. Start reads the unlocked level count from "PlayerPrefsStore",
 * brightens each unlocked button, marks the highest one and moves the rotating glow onto it, then
 * sets every level's star sprite. Each levelN handler opens its level only when it is unlocked,
 * passing the number through Hunt to the "GlobalObject" component before a scene loads. ShowStore
 * slides the store panel in or out.
 */
using UnityEngine;
using DG.Tweening;


public class MapSceneBtnController : MonoBehaviour {
	/// <summary>
	/// Scene object names of the level buttons; index i is level i + 1, so a levelNo above 15 would
	/// run past the array.
	/// </summary>
	string[] levelname={"level1","level2","level3","level4","level5","level6","level7","level8","level9","level10","level11","level12","level13","level14","level15"};
	public GameObject glow;
	/// <summary>
	/// Starts false, so the store is taken to be off screen when the scene opens.
	/// </summary>
	bool storeShown=false;
	int levelNo=0;
	int starNo = 0;
	// Use this for initialization
	void Start () {
		levelNo = GameObject.Find ("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().levelNo;
		// Only the first levelNo buttons change; with levelNo 0 none is brightened and the glow
		// keeps its place.
		for (int i=0; i<levelNo; i++) {
			print(levelname[i]);
			// Sets the button graphic to opaque white, leaving the sprite's own colours untinted.
			GameObject.Find (levelname [i]).transform.FindChild ("ButtonGraphic").GetComponent<tk2dSlicedSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
			// The last unlocked level, for example level3 when levelNo is 3, gets the "Levelnow"
			// sprite with its number text hidden.
			if(i==levelNo-1){
				GameObject.Find (levelname [i]).transform.localScale = new Vector3 (1.0f, 1.0f, 0.0f);
				GameObject.Find (levelname [i]).transform.FindChild ("ButtonGraphic").GetComponent<tk2dSlicedSprite> ().SetSprite ("Levelnow");
				GameObject.Find (levelname [i]).transform.FindChild ("ButtonGraphic").transform.FindChild ("Text").gameObject.SetActive(false);

				// The glow takes the button's local x and y, with its depth set to -4.
				Vector3 newposition = GameObject.Find (levelname [i]).transform.localPosition;
				newposition.z = -4;
				glow.transform.localPosition = newposition;
			}
		}
		placestar ();
	}
	
	// Update is called once per frame
	void Update () {
		// Turns the glow 45 degrees per second about z (90 times 0.5).
		glow.transform.Rotate (new Vector3 (0, 0, 90) * Time.deltaTime * 0.5f);
	}
	
	/// <summary>
	/// Sets the star sprite of each of the 15 levels to the sprite named by its star count, so 2
	/// stars selects "2"; StarOnLevel needs at least 15 entries.
	/// </summary>
	void placestar()
	{

		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[0];
		GameObject.Find("level1").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());

		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[1];
		GameObject.Find("level2").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());

		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[2];
		GameObject.Find("level3").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[3];
		GameObject.Find("level4").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[4];
		GameObject.Find("level5").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[5];
		GameObject.Find("level6").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());

		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[6];
		GameObject.Find("level7").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[7];
		GameObject.Find("level8").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[8];
		GameObject.Find("level9").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[9];
		GameObject.Find("level10").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[10];
		GameObject.Find("level11").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[11];
		GameObject.Find("level12").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[12];
		GameObject.Find("level13").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[13];
		GameObject.Find("level14").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
		
		starNo = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().StarOnLevel[14];
		GameObject.Find("level15").transform.FindChild("star").GetComponent<tk2dSprite>().SetSprite(starNo.ToString());
	}
	
	/// <summary>
	/// Each level handler ignores a locked level; otherwise it overwrites levelNo with the chosen
	/// level, which Hunt then reads.
	/// </summary>
	void level1(){
		if (levelNo >= 1) {
			levelNo = 1;
			Hunt ();
		}
	}
	
	void level2(){
		if (levelNo >= 2) {
			levelNo = 2;
			Hunt ();
		}
	}
	
	void level3(){
		if (levelNo >= 3) {
			levelNo = 3;
			Hunt ();
		}
	}
	
	void level4(){
		if (levelNo >= 4) {
			levelNo = 4;
			Hunt ();
		}
	}
	
	void level5(){
		if (levelNo >= 5) {
			levelNo = 5;
			Hunt ();
		}
	}
	
	void level6(){
		if (levelNo >= 6) {
			levelNo = 6;
			Hunt ();
		}
	}
	
	void level7(){
		if (levelNo >= 7) {
			levelNo = 7;
			Hunt ();
		}
	}
	
	void level8(){
		if (levelNo >= 8) {
			levelNo = 8;
			Hunt ();
		}
	}
	
	void level9(){
		if (levelNo >= 9) {
			levelNo = 9;
			Hunt ();
		}
	}
	
	void level10(){
		if (levelNo >= 10) {
			levelNo = 10;
			Hunt ();
		}
	}
	
	void level11(){
		if (levelNo >= 11) {
			levelNo = 11;
			Hunt ();
		}
	}
	
	void level12(){
		if (levelNo >= 12) {
			levelNo = 12;
			Hunt ();
		}
	}
	
	void level13(){
		if (levelNo >= 13) {
			levelNo = 13;
			Hunt ();
		}
	}
	
	void level14(){
		if (levelNo >= 14) {
			levelNo = 14;
			Hunt ();
		}
	}
	
	void level15(){
		if (levelNo >= 15) {
			levelNo = 15;
			Hunt ();
		}
	}
	
	/// <summary>
	/// Ignores the press while the store transform is still moving, so slides never overlap. The
	/// first press slides it to x 0 and the next back out to x 26, toggling storeShown each time.
	/// </summary>
	void ShowStore(){
		print (DOTween.IsTweening(GameObject.Find("StoreScriptController").transform));

		if(!DOTween.IsTweening(GameObject.Find("StoreScriptController").transform)) {
			if(!storeShown){
				storeShown=true;
				Vector3 targetPosition = new Vector3 (0.0f, 1.93f, -25.0f);
				GameObject.Find("StoreScriptController").transform.DOLocalMove(targetPosition,1.0f).SetEase(Ease.InSine);
			}else{
				storeShown=false;
				Vector3 targetPosition = new Vector3 (26.0f,1.93f, -25.0f);
				// InBack first moves a little the other way before speeding out.
				GameObject.Find("StoreScriptController").transform.DOLocalMove(targetPosition,1.0f).SetEase(Ease.InBack);
			}
			
		}
	}
	/// <summary>
	/// Levels 1 to 10 load "GameScene" and 11 onward load "GameSceneRegion2", after the level
	/// number is stored on the "GlobalObject" component.
	/// </summary>
	void Hunt(){
		if (levelNo < 11) {
			GameObject.Find("GlobalObject").GetComponent<GlobalObjectCOntroller>().levelNo = levelNo;
			Application.LoadLevel ("GameScene");
		}else if(levelNo >= 11){
			GameObject.Find("GlobalObject").GetComponent<GlobalObjectCOntroller>().levelNo = levelNo;
			Application.LoadLevel("GameSceneRegion2");
		}
	}
}
