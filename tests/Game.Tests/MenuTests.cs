using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	public MenuTests() => Go("MainMenu");

	[Fact]
	public void EscapeAsksBeforeExitAndTheOptionsToggleTheSound()
	{
		Escape();
		Assert.True(Find("ExitPanel").activeSelf);
		Click("Cancel");
		Assert.False(Find("ExitPanel").activeSelf);
		Click("Options");
		Assert.True(Find("OptionPanel").activeSelf);
		var sound = Get<Toggle>("SoundCheck");
		sound.isOn = false;
		sound.onValueChanged.Invoke(false);
		Assert.True(AudioListener.pause);
		sound.isOn = true;
		sound.onValueChanged.Invoke(true);
		Assert.False(AudioListener.pause);
		Click("Back");
		Assert.False(Find("OptionPanel").activeSelf);
		Prefs.TotalCoin = 70;
		Escape();
		Click("Yes");
		Assert.True(Engine.hasQuit);
		Assert.Equal(70, PlayerPrefs.GetInt("TotalCoin"));
	}

	[Fact]
	public void TheMenuRatesAndStartsEitherGame()
	{
		Click("Rate");
		Assert.Contains("open url", log);
		Click("Play");
		Assert.Equal("Level_00", Engine.scene);
		Go("MainMenu");
		Click("Map");
		Assert.Equal("MapScene", Engine.scene);
	}

	[Fact]
	public void BackgroundsFitTheScreenAndTheTitleTogglesTheStore()
	{
		Assert.Equal(1.499f, Find("IntroBG").transform.localScale.x, 3);
		Assert.Equal(1.5f, Find("IntroBG").transform.localScale.y);
		Transform store = Find("StoreScriptController").transform;
		Send("IntroBG", "ShowStore");
		Send("IntroBG", "ShowStore");
		Engine.Run(1.1f);
		Assert.Equal(0, store.localPosition.x);
		Send("IntroBG", "ShowStore");
		Engine.Run(1.1f);
		Assert.Equal(26, store.localPosition.x);
		Level(1);
		Assert.Equal(new Vector3(0.999f, 1, 1).ToString(), Find("Sky").transform.localScale.ToString());
		Assert.Equal(new Vector3(2.499f, 4, 1).ToString(), Find("Hills").transform.localScale.ToString());
	}

	[Fact]
	public void CloudsDriftAndWrapAndTheBunnyJumpsFromItsHoles()
	{
		Transform cloud = Find("cloud2").transform, hole = Find("hole1").transform;
		Engine.Run(1);
		Assert.InRange(cloud.position.x, 4.2f, 4.5f);
		Assert.Equal(-2 + 2 * 39.57f, hole.localPosition.x, 2);
		Engine.Run(1);
		Assert.True(Find("Bunny").activeSelf);
		Assert.InRange(Find("Bunny").transform.localPosition.y, 1.5f, 2);
		Engine.Run(0.6f);
		Assert.False(Find("Bunny").activeSelf);
		Engine.Run(35);
		Assert.InRange(cloud.position.x, -7.9f, 4);
		Level(1);
		Engine.Drag(Find("Hills"), 960, 540);
		Assert.Equal(new Vector3(4.44f, 2.5f, 55).ToString(), Find("Hills").transform.position.ToString());
	}

	[Fact]
	public void BannerAndInterstitialsShowWhileAdsAreOn()
	{
		Assert.Contains("AdMob: banner YOUR_ADMOB_BANNER_AD_UNIT_ID at Bottom", log);
		Assert.Contains("AppLovin: interstitial shown", log);
		Level(1);
		Send("CamBtn", "pause");
		Assert.Contains("Chartboost: interstitial at Pause", log);
	}

	[Fact]
	public void NoAdShowsOnceAdsAreRemoved()
	{
		PlayerPrefsX.SetBool("removeAd", true);
		log.Clear();
		Go("MainMenu");
		Level(1);
		Engine.Run(61.6f);
		Assert.True(Find("gameover").activeSelf);
		Send("CamBtn", "pause");
		Assert.DoesNotContain(log, l => l.StartsWith("AdMob") || l.StartsWith("AppLovin") || l.StartsWith("Chartboost"));
	}
}
