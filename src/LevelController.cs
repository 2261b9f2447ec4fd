using UnityEngine;

/// <summary>
/// Runs the level from the reticle: an animal every 3 s for 60 s, snaps inside the reticle counted
/// by kind with coins and stars, and the end of the level once every aim is met or time is up.
/// </summary>
public class LevelController : MonoBehaviour {

	string[] kinds = {"dear","rabbit","bird","dog"};
	// Snapped animals per kind, in the order of kinds; a revive goes on from these.
	int[] counts = new int[4];
	int coinsEarned = 0;
	bool ended = false;

	void Start () {
		StartGame();
		if(GameObject.Find("SoundManger")){
			GameObject.Find("SoundManger").GetComponent<SoundManagerController>().BGSound();
		}
	}

	public void StartGame()
	{
		// Cancelling first keeps a revive from running two spawners or two clocks.
		CancelInvoke("SpawnAnimal");
		CancelInvoke("TimeUp");
		ended = false;
		InvokeRepeating("SpawnAnimal", 0, 3f);
		Invoke("TimeUp", 60f);
	}

	void SpawnAnimal()
	{
		// Kind 1-4 picks dear, rabbit, bird or dog; side is 1 or -1.
		int kind = Random.Range(1,5);
		int side = Random.Range(0,2)*2-1;
		GameObject.Find("Main Camera").GetComponent<CameraObjectPositioning>().PositioningforAnimBar(kind, side, kinds[kind-1]);
	}

	public void AfterShot()
	{
		Transform layer = GameObject.Find("Layer").transform;
		PalyerPrefControllerScript prefs = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>();
		float size = prefs.SnapShotAreaSize;
		float centre = transform.position.x;
		int snapped = 0;
		// Walks the children backwards so destroying one never skips the next.
		for(int i=layer.childCount-1;i>=0;i--)
		{
			Transform child = layer.GetChild(i);
			float x = child.position.x;
			if(x < centre-size || x > centre+size)
			{
				continue;
			}
			for(int k=0;k<4;k++)
			{
				if(child.name==kinds[k]+"bar")
				{
					counts[k]++;
					snapped++;
					Destroy(child.gameObject);
					if(GameObject.Find("SoundManger")){
						GameObject.Find("SoundManger").GetComponent<SoundManagerController>().Reaction();
					}
				}
			}
		}
		if(snapped==0)
		{
			return;
		}
		// 10 coins an animal, 20 with the coin doubler.
		int coins = snapped*(PlayerPrefsX.GetBool("coindouble") ? 20 : 10);
		coinsEarned += coins;
		prefs.TotalCoin += coins;
		GameObject.Find("CoinCOunter").GetComponent<tk2dTextMesh>().text = prefs.TotalCoin.ToString();

		// Only snaps up to each aim count towards the stars.
		int[] aim = GameObject.Find("LevelDesignController").GetComponent<LevelDesignController>().levelaim;
		int progress = 0;
		int total = 0;
		bool allMet = true;
		for(int k=0;k<4;k++)
		{
			progress += counts[k] < aim[k] ? counts[k] : aim[k];
			total += aim[k];
			if(counts[k] < aim[k])
			{
				allMet = false;
			}
		}
		// A star for each third of the total aim reached; starCount is one more than the stars
		// shown, and a revive moves them back, so the next snap earns them again.
		CameraObjectPositioning camera = GameObject.Find("Main Camera").GetComponent<CameraObjectPositioning>();
		while(camera.starCount<4 && progress*3 >= total*camera.starCount)
		{
			camera.positioningForStarAnim();
		}
		if(allMet)
		{
			EndLevel();
		}
	}

	void TimeUp()
	{
		EndLevel();
	}

	void EndLevel()
	{
		// Only one popup per end; StartGame clears this for a revive.
		if(ended)
		{
			return;
		}
		ended = true;
		CancelInvoke("SpawnAnimal");
		CancelInvoke("TimeUp");
		int level = GameObject.Find("GlobalObject").GetComponent<GlobalObjectCOntroller>().levelNo;
		int totalCoin = GameObject.Find("PlayerPrefsStore").GetComponent<PalyerPrefControllerScript>().TotalCoin;
		GameObject.Find("FinishPopUp").GetComponent<FinishingPopUpCOntroller>().FinishGame(level, counts[0], counts[1], counts[2], counts[3], coinsEarned, totalCoin);
	}
}
