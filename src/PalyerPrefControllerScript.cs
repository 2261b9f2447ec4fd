/*
 * Holds the player's saved progress and settings. Awake seeds defaults on first launch, then Start
 * loads them into public fields. SaveData writes them back on quit or pause. Awake runs before
 * Start, so a first launch loads the seeded values, and field changes reach PlayerPrefs only when
 * SaveData runs.
 */
using UnityEngine;



using System.Xml.Serialization;

public class PalyerPrefControllerScript : MonoBehaviour {
	public int levelNo;
	public int TotalCoin;
	public float SnapShotAreaSize;
	public int snapLimit;
	public int ReloadTime;
	public int OnceInlifetime;
	public int[] StarOnLevel = new int[15];
	public bool removeAd;
	public bool coindouble;
	void Awake () {
		
		OnceInlifetime = PlayerPrefs.GetInt ("OnceInlifetime");
		// A missing key reads as 0, so 0 marks a first launch, and storing 5 keeps this block from
		// running again.
		if(OnceInlifetime ==0){
			PlayerPrefs.SetInt ("OnceInlifetime",5);
			
			PlayerPrefs.SetInt("levelNo",1);
			
			PlayerPrefs.SetInt("TotalCoin",50);
			PlayerPrefs.SetInt("snapLimit",4);
			PlayerPrefs.SetInt("ReloadTime",20);
			PlayerPrefs.SetFloat("SnapShotAreaSize",0.2f);
			// Stores the new 15-element array, all zeros, so each level starts with no stars.
			PlayerPrefsX.SetIntArray("StarOnLevel",StarOnLevel);
			PlayerPrefsX.SetBool("removeAd",false);
			PlayerPrefsX.SetBool("coindouble",false);
			
		}}
	// Use this for initialization
	void Start () {
	 	// Keeps the loaded values alive across scene loads such as PlayButton's switch to
	 	// MainMenu.
	 	DontDestroyOnLoad(this.gameObject);
		//Load data
		
		levelNo = PlayerPrefs.GetInt ("levelNo");
		TotalCoin = PlayerPrefs.GetInt ("TotalCoin");
		SnapShotAreaSize = PlayerPrefs.GetFloat ("SnapShotAreaSize");
		snapLimit = PlayerPrefs.GetInt ("snapLimit");
		ReloadTime = PlayerPrefs.GetInt ("ReloadTime");
		// Replaces the 15-element default with the stored array, whose length decides how many
		// levels can hold stars.
		StarOnLevel = PlayerPrefsX.GetIntArray ("StarOnLevel");
		removeAd = PlayerPrefsX.GetBool("removeAd");
		
		coindouble = PlayerPrefsX.GetBool("coindouble");
	}
	
	
	void  OnApplicationQuit(){
			// Progress is written on quit, and on pause below, since a suspended app may be killed
			// with no quit.
			SaveData ();
			
 	}
	
	void OnApplicationPause(bool pause){
		// Only the move into pause saves, and resuming does nothing.
		if(pause){
			SaveData ();
		}
	}
	
	void SaveData(){
		
		PlayerPrefs.SetInt("levelNo",levelNo);
		PlayerPrefs.SetInt("TotalCoin",TotalCoin);
			PlayerPrefs.SetInt("snapLimit",snapLimit);
			PlayerPrefs.SetInt("ReloadTime",ReloadTime);
			PlayerPrefs.SetFloat("SnapShotAreaSize",SnapShotAreaSize);
		PlayerPrefsX.SetIntArray("StarOnLevel",StarOnLevel);
		
			PlayerPrefsX.SetBool("removeAd",removeAd);
		
			PlayerPrefsX.SetBool("coindouble",coindouble);
		// Writes to disk now instead of waiting for Unity's own save on exit.
		PlayerPrefs.Save();
	}
	void PlayButton(){Application.LoadLevel ("MainMenu");}
	
}
