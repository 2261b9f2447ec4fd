using Soomla.Store;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class StoreTests : Play
{
	public StoreTests() => Go("MainMenu");

	[Fact]
	public void CoinsBuyMoreShotsAShorterReloadAndABiggerReticle()
	{
		Send("CamScriptController", "LimitUpdate");
		Assert.Equal(5, Prefs.snapLimit);
		Assert.Equal(0, Prefs.TotalCoin);
		Assert.Equal("# No of Shots: 5", Text("ShotText"));
		Assert.Equal("100", Text("ShotText1"));
		Prefs.TotalCoin = 1000;
		Send("CamScriptController", "refreshTimeUpdate");
		Assert.Equal(18, Prefs.ReloadTime);
		Assert.Equal("300", Text("TimeText1"));
		Send("CamScriptController", "reticleSizeUpdate");
		Assert.Equal(0.25f, Prefs.SnapShotAreaSize);
		Assert.Equal(400, Prefs.TotalCoin);
		Assert.Equal("400", Text("TotalCoin"));
		Assert.Equal("1000", Text("SIzeText1"));
		Prefs.TotalCoin = 10000;
		for (int i = 0; i < 5; i++) Send("CamScriptController", "reticleSizeUpdate");
		Assert.Equal(0.5f, Prefs.SnapShotAreaSize);
		Assert.Equal(10000 - 1000 - 1500 - 2000 - 2000 - 2500, Prefs.TotalCoin);
	}

	[Fact]
	public void TooFewCoinsOrNoStepLeftSellNothing()
	{
		Prefs.TotalCoin = 40;
		Send("CamScriptController", "LimitUpdate");
		Send("CamScriptController", "refreshTimeUpdate");
		Send("CamScriptController", "reticleSizeUpdate");
		Assert.Equal(new[] { 40, 4, 20 }, new[] { Prefs.TotalCoin, Prefs.snapLimit, Prefs.ReloadTime });
		Assert.StartsWith("Not Enough Coins!", Text("Scenetext"));
		Engine.Run(2.1f);
		Assert.Equal(0.4f, Find("Scenetext").transform.localScale.x, 2);
		Prefs.ReloadTime = 2;
		Prefs.SnapShotAreaSize = 0.5f;
		Prefs.TotalCoin = 5000;
		Go("MainMenu");
		Send("CamScriptController", "refreshTimeUpdate");
		Assert.Equal("No More update!", Text("Scenetext"));
		Send("CamScriptController", "reticleSizeUpdate");
		Assert.Equal(5000, Prefs.TotalCoin);
		Assert.Equal("0", Text("SIzeText1"));
	}

	[Fact]
	public void AnUnpaidPurchaseGrantsNothing()
	{
		Send("BuyCoins", "BuyBagOfCoin");
		Send("Ad", "RemoveButtonClicked");
		Click("coin_double");
		Assert.Contains("market: buying bag_of_coin, not paid", log);
		Assert.Equal(50, Prefs.TotalCoin);
		Assert.False(Prefs.removeAd || PlayerPrefsX.GetBool("removeAd") || PlayerPrefsX.GetBool("coindouble"));
	}

	[Fact]
	public void APaidPurchaseGrantsItsCoinsOrFlagAndOwnedItemsGreyTheirButtons()
	{
		SoomlaStore.MarketPays = true;
		Send("BuyCoins", "BuyBagOfCoin");
		Assert.Equal(550, Prefs.TotalCoin);
		Assert.Equal("550", Text("TotalCoin"));
		Send("BuyCoins", "BuySackOfCoin");
		Assert.Equal(2050, Prefs.TotalCoin);
		Send("Ad", "RemoveButtonClicked");
		Click("coin_double");
		Application.Quit();
		Assert.True(PlayerPrefsX.GetBool("removeAd") && PlayerPrefsX.GetBool("coindouble"));
		Go("MainMenu");
		Assert.False(Get<BoxCollider>("Ad").enabled);
		Assert.Equal(103f / 255f, Find("Ad").transform.FindChild("ButtonGraphic").GetComponent<tk2dSlicedSprite>().color.r);
		Assert.False(Get<Button>("coin_double").interactable);
	}

	[Fact]
	public void AnItemIdNotInTheCatalogIsLoggedNotThrown()
	{
		Find("coin_double").name = "coin_triple";
		Click("coin_triple");
		Assert.Contains("error: Error In-App-Purchase : no store item with id coin_triple", log);
	}

	[Fact]
	public void AFinishedAdGivesTenCoinsWithTimeStoppedWhileItShows()
	{
		Send("UnityAdsManager", "ShowAdForFreeCoin");
		Engine.Run(0.5f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(50, Prefs.TotalCoin);
		Engine.Run(0.6f);
		Assert.Equal(60, Prefs.TotalCoin);
		Assert.Equal("60", Text("TotalCoin"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ASkippedFailedOrUnreadyAdGivesNothing()
	{
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
		{
			Advertisement.result = result;
			Send("UnityAdsManager", "ShowAdForFreeCoin");
			Engine.Run(1.2f);
			Advertisement.result = ShowResult.Finished;
			Send("UnityAdsManager", "ShowAd");
			Engine.Run(1.2f);
			Assert.Equal(50, Prefs.TotalCoin);
		}
		// While an ad shows no other is ready, so this ask must not reward the showing one.
		Send("UnityAdsManager", "ShowAd");
		Send("UnityAdsManager", "ShowAdForFreeCoin");
		Engine.Run(1.2f);
		Assert.Equal(50, Prefs.TotalCoin);
	}
}
