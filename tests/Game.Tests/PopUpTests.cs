using System.Linq;
using UnityEngine;
using Xunit;

public class PopUpTests : Play
{
	public PopUpTests()
	{
		Level(1);
		Hunt(() => false, "dear", "rabbit");
	}

	[Fact]
	public void AClearedLevelSavesItsStarsAndLeadsToTheNextLevel()
	{
		Assert.Equal(2, Prefs.levelNo);
		Assert.Equal(3, Prefs.StarOnLevel[0]);
		Assert.Contains("sound levelcleared on SoundEffects", log);
		Assert.False(Get<BoxCollider>("reviveBtn").enabled);
		Engine.Run(1.6f);
		Assert.Equal(3, Enumerable.Range(0, Find("FinishPopUp").transform.childCount).Count(i => Find("FinishPopUp").transform.GetChild(i).name == "Star(Clone)"));
		Assert.Contains("Chartboost: interstitial at Game Over", log);
		Send("FinishPopUp", "Next");
		Engine.Run(0.6f);
		Assert.Equal("MapScene", Engine.scene);
		Engine.Frame();
		Assert.Equal("Levelnow", Find("level2").transform.FindChild("ButtonGraphic").GetComponent<tk2dSlicedSprite>().CurrentSprite.name);
	}

	[Fact]
	public void ThePopUpSharesRatesRestartsAndGoesHome()
	{
		Send("FinishPopUp", "Share");
		Engine.Run(0.6f);
		Assert.Equal(new Vector3(1.34f, 0.5f, 0.01f).ToString(), Find("fb").transform.localPosition.ToString());
		Send("FinishPopUp", "Facebook");
		Send("FinishPopUp", "Twitter");
		Send("FinishPopUp", "RateUs");
		Assert.Contains(log, l => l.StartsWith("open https://www.facebook.com/dialog/feed?app_id="));
		Assert.Contains(log, l => l.StartsWith("open http://twitter.com/intent/tweet?text=Hurraahh"));
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.game", log);
		Send("FinishPopUp", "Restart");
		Assert.Equal("GameScene", Engine.scene);
		Assert.Equal(2, log.Count(l => l == "scene GameScene"));
		Send("CamBtn", "MainMenu");
		Assert.Equal("MapScene", Engine.scene);
		Level(1);
		Send("FinishPopUp", "Home");
		Assert.Equal("MapScene", Engine.scene);
	}

	[Fact]
	public void TheStorePausesTheGameWhileItIsOpen()
	{
		Send("FinishPopUp", "ShowStore");
		Engine.Run(1.1f);
		Assert.Equal(0, Time.timeScale);
		Prefs.TotalCoin = 999;
		Engine.Frame();
		Assert.Equal("999", Text("CoinCOunter"));
		Send("FinishPopUp", "ShowStore");
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
	}
}

public class CameraButtonTests : Play
{
	public CameraButtonTests() => Level(1);

	static string Message => Get<AnimalPrefabController>("CamBtn").Scenetext.GetComponent<tk2dTextMesh>().text;

	[Fact]
	public void ShotsCountToTheLimitThenTheReloadGivesThemBack()
	{
		for (int i = 0; i < 5; i++) Shoot();
		Assert.Equal("4 / 4", Text("ShotCount"));
		Assert.Equal("Reload Camera !!", Message);
		Assert.Equal("make it faster!! \n wanna it Now ??", Text("MsgText"));
		Assert.Contains("sound reload on SoundEffects", log);
		Send("CamBtn", "refresh");
		Shoot();
		Assert.Equal("Reloading... !!", Message);
		Engine.Run(19);
		Assert.Equal("4 / 4", Text("ShotCount"));
		Engine.Run(1);
		Assert.Equal("0 / 4", Text("ShotCount"));
	}

	[Fact]
	public void ThePauseMenuStopsTime()
	{
		Send("CamBtn", "pause");
		Engine.Run(0.8f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("SolidBlack").activeSelf);
		float x = Find("Layer").transform.GetChild(0).position.x;
		Engine.Run(1);
		Assert.Equal(x, Find("Layer").transform.GetChild(0).position.x);
		Send("CamBtn", "closePauseMenu");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LeavingTheLevelNeedsTwoPresses()
	{
		Send("CamBtn", "yes");
		Engine.Run(1);
		Assert.Equal("Ready to leave? ", Text("MsgText"));
		Assert.Equal("GameScene", Engine.scene);
		Send("CamBtn", "No");
		Engine.Run(0.5f);
		Send("CamBtn", "yes");
		Engine.Run(1);
		Assert.Equal("GameScene", Engine.scene);
		Send("CamBtn", "yes");
		Engine.Run(0.6f);
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void MusicAndEffectsPlayOnTheirOwnSourcesAcrossScenes()
	{
		GameObject sound = Find("SoundManger");
		Shoot();
		Assert.Equal("GameSceneBG", sound.GetComponent<AudioSource>().clip.name);
		Assert.Contains("sound GameSceneBG on SoundManger", log);
		Assert.Contains("sound cameraSound on SoundEffects", log);
		Assert.Equal("cameraSound", sound.transform.FindChild("SoundEffects").GetComponent<AudioSource>().clip.name);
		Go("MainMenu");
		Assert.Same(sound, Find("SoundManger"));
	}
}
