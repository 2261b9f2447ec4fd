// The scenes, built as the editor would lay them out: each builder makes the objects that the
// scripts find by name or hold in their fields, in build order. Art is blank placeholder sprites.
using System.Reflection;
using Soomla.Store.Example;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The order of these calls is the build order: Application.LoadLevel(int) picks scenes by this
	/// index, so Splash is 0 and MainMenu is 1.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("Splash", Splash);
		Engine.AddScene("MainMenu", MainMenu);
		Engine.AddScene("Level_00", Level00);
		Engine.AddScene("MapScene", MapScene);
		Engine.AddScene("GameScene", GameScene);
		// Both names build the same layout from GameScene.
		Engine.AddScene("GameSceneRegion2", GameScene);
	}

	/// <summary>
	/// The parent is set first because the parent setter keeps the world position. Set the other
	/// way round, x, y and z would end up as world coordinates, not offsets from the parent.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Art(string name, float width, float height, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = Make(name, parent, x, y, z);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(width, height);
		return go;
	}

	static tk2dTextMesh Label(string name, GameObject parent, string text = "")
	{
		var label = Make(name, parent).AddComponent<tk2dTextMesh>();
		label.text = text;
		return label;
	}

	static Button Click(string name, GameObject parent, System.Action onClick)
	{
		var button = Make(name, parent).AddComponent<Button>();
		button.onClick.AddListener(onClick);
		return button;
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so an object built hidden reaches its script only
	/// through a field.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>What the inspector does for a private [SerializeField].</summary>
	static void Set(object target, string field, object value) =>
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static GameObject Camera()
	{
		GameObject cam = Make("Main Camera", null, 0, 0, -10);
		cam.AddComponent<Camera>();
		return cam;
	}

	/// <summary>
	/// Engine skips Awake and OnEnable while a builder runs and wakes the new objects once it
	/// returns. So fields filled after AddComponent are already in place when a script wakes.
	/// </summary>
	static void Splash()
	{
		Camera();
		Art("SplashScreen", 17.8f, 10).AddComponent<SplashScreen>();
		Make("PlayerPrefsStore").AddComponent<PalyerPrefControllerScript>();
		Make("GlobalObject").AddComponent<GlobalObjectCOntroller>();
		GameObject sound = Make("SoundManger");
		sound.AddComponent<AudioSource>();
		var manager = sound.AddComponent<SoundManagerController>();
		manager.child = Make("SoundEffects", sound);
		manager.child.AddComponent<AudioSource>();
		// GetFields lists only public fields, so each public AudioClip field gets a blank clip
		// named after the field. A non-public clip field is left alone.
		foreach (FieldInfo f in typeof(SoundManagerController).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(manager, Clip(f.Name));
		Make("IAPInitializer").AddComponent<IAPInitializer>().BuySound = Clip("BuySound");
	}

	static void MainMenu()
	{
		Camera();
		var menu = Make("MainManuManager").AddComponent<MainManuManager>();
		menu.ExitPanel = Hidden(Make("ExitPanel"));
		Click("Yes", menu.ExitPanel, menu.ExitGame);
		Click("Cancel", menu.ExitPanel, menu.Cancel);
		menu.OptionPanel = Hidden(Make("OptionPanel"));
		menu.SoundCheck = Make("SoundCheck", menu.OptionPanel);
		menu.SoundCheck.AddComponent<Toggle>().onValueChanged.AddListener(on => menu.SoundToggle());
		Click("Back", menu.OptionPanel, menu.BackToMainMenu);
		Click("Play", null, menu.PlayGame);
		Click("Map", null, menu.PlayHunt);
		Click("Options", null, menu.OptionClicked);
		Click("Rate", null, menu.RateUs);
		GameObject title = Art("IntroBG", 17.8f, 10);
		title.AddComponent<IntroSceneSizeController>();
		Store(title, 26, 1.93f, -24);
		Art("cloud1", 2, 1, null, -3, 3).AddComponent<CLoudController>();
		Art("cloud2", 2, 1, null, 4, 2.5f).AddComponent<CLoudController>();
		var bunny = Make("BunnyHoles", null, 0, -3).AddComponent<BunnyController>();
		bunny.Hole1 = Art("hole1", 1, 0.5f, bunny.gameObject, -2);
		bunny.hole2 = Art("hole2", 1, 0.5f, bunny.gameObject, 2);
		bunny.Bunny = Hidden(Art("Bunny", 1, 1, bunny.gameObject));
		bunny.Bunny.AddComponent<BunnyJumpController>();
		Make("AdMobManager").AddComponent<AdMobManager>();
		Make("ApplovinManager").AddComponent<ApplovinManager>();
	}

	/// <summary>The store panel, the same in every scene that has one.</summary>
	static void Store(GameObject parent, float x, float y, float z)
	{
		// Every caller passes a parent at the origin or none, so x 26 is also the world x. That is
		// beyond the camera's half width of 5 × 1280 / 720 ≈ 8.9, so the panel starts out of view.
		GameObject panel = Make("StoreScriptController", parent, x, y, z);
		foreach (string label in new[] { "TotalCoin", "ShotText", "ShotText1", "SIzeText", "SIzeText1", "TimeText", "TimeText1" })
			Label(label, panel);
		tk2dTextMesh message = Label("Scenetext", panel);
		// Scaled to zero rather than hidden, so it stays active and GameObject.Find can still
		// reach it.
		message.transform.localScale = Vector3.zero;
		Make("CamScriptController", panel).AddComponent<CamScriptController>().Scenetext = message.gameObject;
		Make("BuyCoins", panel).AddComponent<BuyCoins>();
		GameObject ad = Make("Ad", panel);
		ad.AddComponent<BoxCollider>();
		Make("ButtonGraphic", ad).AddComponent<tk2dSlicedSprite>();
		// The field name must match a private instance field declared on RemoveAds itself. For any
		// other name GetField gives null and the build stops with a NullReferenceException.
		Set(ad.AddComponent<RemoveAds>(), "removeButton", ad.AddComponent<Button>());
		GameObject doubler = Make("coin_double", panel);
		Set(doubler.AddComponent<CoinDoubler>(), "coin2XButton", doubler.AddComponent<Button>());
		Make("UnityAdsManager", panel).AddComponent<UnityAdsManager>();
	}

	/// <summary>The tweet names the game and its link as the Facebook share beside it does.</summary>
	static TweeterShare Tweet(GameObject go, FacebookShare fb)
	{
		var tweet = go.AddComponent<TweeterShare>();
		// The name and link are copied once, here; later changes to the Facebook share's fields do
		// not reach the tweet.
		tweet.gameName = fb.Name;
		tweet.gameURL = fb.Link;
		return tweet;
	}

	static void Level00()
	{
		Camera();
		GameObject pause = Make("PauseButton");
		GameObject panel = Make("GameOverPanel");
		var input = Make("InputManager").AddComponent<InputManager>();
		input.GameOverGUI = new[] { panel };
		input.PauseButton = pause;
		var score = Make("ScoreManager").AddComponent<ScoreManager>();
		score.scoreText = Make("Score").AddComponent<Text>();
		score.showHighScoreText = Make("HighScore").AddComponent<Text>();
		score.totalScoreText = Make("TotalScore", panel).AddComponent<Text>();
		score.highScoreText = Make("BestScore", panel).AddComponent<Text>();
		GameObject trigger = Make("GameOver", null, 0, -4);
		trigger.AddComponent<BoxCollider>();
		var over = trigger.AddComponent<GameOver>();
		over.chartboostManager = Hidden(Make("ChartboostManager"));
		Click("GameOverButton", pause, over.GameOverButtonPress);
		var menu = Make("GameOverMenu", panel).AddComponent<GameOverMenu>();
		menu.disableButtons = new GameObject[] { Click("Share", panel, menu.DisableButtons).gameObject };
		menu.shareButton01 = Hidden(Click("ShareBack", panel, menu.EnableButtons).gameObject);
		menu.facebook = Hidden(Make("FacebookShare", panel));
		var fb = menu.facebook.AddComponent<FacebookShare>();
		menu.facebook.AddComponent<Button>().onClick.AddListener(fb.FbShare);
		menu.tweeter = Hidden(Make("TweeterShare", panel));
		menu.tweeter.AddComponent<Button>().onClick.AddListener(Tweet(menu.tweeter, fb).Sharetweet);
		Set(Art("SideMover", 1, 1, null, 0, 3).AddComponent<SideMover>(), "speed", 5f);
		Make("GameManager").AddComponent<GameManager>();
	}

	static void MapScene()
	{
		Camera();
		GameObject bg = Art("BG", 17.8f, 10);
		// The collider matches the BG sprite, 17.8 by 10, so a ray anywhere over the background
		// hits it.
		bg.AddComponent<BoxCollider>().size = new Vector3(17.8f, 10, 1);
		bg.AddComponent<MapSceneBGController>();
		var map = Make("MapSceneBtnController").AddComponent<MapSceneBtnController>();
		map.glow = Art("glow", 1.5f, 1.5f, bg);
		for (int i = 1; i <= 15; i++)
		{
			// Levels step 2.6 units in x, from -17.4 for level1 to 19 for level15, with odd levels
			// at y -1 and even ones at y 1.
			GameObject level = Make("level" + i, bg, -20 + 2.6f * i, i % 2 == 0 ? 1 : -1, -3);
			level.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			GameObject graphic = Make("ButtonGraphic", level);
			graphic.AddComponent<tk2dSlicedSprite>().color = new Color(0.4f, 0.4f, 0.4f, 1);
			Label("Text", graphic, i.ToString());
			Make("star", level, 0, -0.6f).AddComponent<tk2dSprite>();
		}
		Store(null, 26, 1.93f, -25);
	}

	static void GameScene()
	{
		var hud = Camera().AddComponent<CameraObjectPositioning>();
		hud.bar = Art("bar", 5, 0.5f);
		hud.ShotArea = Art("ShotArea", 0.4f, 0.4f);
		hud.ShotArea.AddComponent<LevelController>();
		hud.CamBtn = Art("CamBtn", 1, 1);
		hud.Yellowbar = Art("Yellowbar", 3, 0.5f);
		hud.GoldCoin = Art("GoldCoin", 0.5f, 0.5f);
		// Prefab takes the object out of the scene list, so it is never woken, updated or found by
		// name. Components added after the call still go into every copy.
		hud.animForbar = Engine.Prefab(Make("animal"));
		hud.animForbar.AddComponent<tk2dSprite>().spriteNames = new[] { "dear", "rabbit", "bird", "dog" };
		hud.animForbar.AddComponent<Rigidbody2D>();
		hud.starGreet = Engine.Prefab(Make("starEffect"));
		Make("LevelDesignController").AddComponent<LevelDesignController>();
		Make("Layer");
		float[] starX = { 2.85f, 3.2f, 3.62f };
		for (int i = 1; i <= 3; i++) Make("star_" + i, hud.Yellowbar, starX[i - 1], 0).AddComponent<tk2dSprite>();

		hud.CamBtn.AddComponent<BoxCollider>();
		var shots = hud.CamBtn.AddComponent<AnimalPrefabController>();
		shots.text = Label("ShotCount", hud.CamBtn).gameObject;
		shots.Scenetext = Label("Scenetext", hud.CamBtn).gameObject;
		shots.Scenetext.transform.localScale = Vector3.zero;
		shots.refeshBtn = Make("refeshBtn", hud.CamBtn, 0, 1.5f);
		shots.pausebtn = Make("pausebtn", null, -22.04f, 0.12f, 75);
		shots.SolidBlack = Hidden(Art("SolidBlack", 17.8f, 10));
		GameObject bar = Make("ReloadMsg", null, 10.93f, 2.27f, 46);
		Label("MsgText", bar);

		var popup = Make("FinishPopUp", null, 0, 10.99f, 45).AddComponent<FinishingPopUpCOntroller>();
		popup.popUp = Make("popUp", popup.gameObject);
		popup.popUp.AddComponent<tk2dSprite>();
		popup.reviveBtn = Hidden(Make("reviveBtn", popup.gameObject));
		popup.reviveBtn.AddComponent<BoxCollider>();
		Make("ButtonGraphic", popup.reviveBtn).AddComponent<tk2dSlicedSprite>();
		popup.EarnedCoin = Label("EarnedCoin", popup.gameObject).gameObject;
		popup.TotalCoined = Label("TotalCoined", popup.gameObject).gameObject;
		popup.Black = Hidden(Art("Black", 17.8f, 10));
		popup.gameover = Hidden(Make("gameover"));
		popup.gameover.AddComponent<GameOverAnimationController>();
		popup.Star = Engine.Prefab(Make("Star"));
		popup.Star.AddComponent<tk2dSprite>();
		popup.fb = Make("fb", popup.gameObject);
		popup.fb.AddComponent<FacebookShare>();
		popup.twitter = Make("twitter", popup.gameObject);
		Tweet(popup.twitter, popup.fb.GetComponent<FacebookShare>());

		Make("ScreenSot", null, 0, 12, 40).AddComponent<ScreenShotController>();
		Label("CoinCOunter", null);
		Store(null, 26, 1.93f, 29);
		Art("Sky", 17.8f, 10, null, 0, 0, 60).AddComponent<ScreenResizeController>();
		GameObject hills = Art("Hills", 17.8f, 4, null, 0, -3, 55);
		hills.AddComponent<DragObject>();
		hills.AddComponent<BackgroundController>();
	}
}
