using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OneTapTests : Play
{
	public OneTapTests()
	{
		Go("MainMenu");
		Click("Play");
		Engine.Frame();
	}

	static void Tap()
	{
		Engine.Tap();
		Engine.Frame();
		Engine.Frame();
	}

	static string Score(string name) => Get<Text>(name).text;

	[Fact]
	public void TapsScoreWithACooldownAndTheTriggerEndsTheGame()
	{
		Tap();
		Engine.Run(1.3f);
		Tap();
		Assert.Equal(" 01", Score("Score"));
		Engine.Run(0.3f);
		Tap();
		Assert.Equal(" 02", Score("Score"));
		Assert.Equal(" 02", Score("HighScore"));
		Send("GameOver", "OnTriggerEnter");
		Engine.Frame();
		Assert.True(Find("GameOverPanel").activeSelf);
		Assert.False(Find("PauseButton").activeSelf);
		Assert.Null(GameObject.Find("GameOver"));
		Assert.Equal("Your Score: 02", Score("TotalScore"));
		Assert.Equal("High Score: 02", Score("BestScore"));
		Engine.Run(1.5f);
		Tap();
		Assert.Equal(" 02", Score("Score"));
		Assert.Equal(2, PlayerPrefs.GetInt("HighScorePref"));
		Go("Level_00");
		Assert.Equal(" 02", Score("HighScore"));
	}

	[Fact]
	public void TheButtonEndsTheGameAndTheShareButtonsToggle()
	{
		Click("GameOverButton");
		Assert.True(Find("ChartboostManager").activeSelf);
		Assert.True(Get<InputManager>("InputManager").gameOver);
		Click("Share");
		Assert.True(Find("FacebookShare").activeSelf && Find("TweeterShare").activeSelf && Find("ShareBack").activeSelf);
		Assert.False(Find("Share").activeSelf);
		Click("FacebookShare");
		Click("TweeterShare");
		string feed = log.Single(l => l.StartsWith("open https://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link="));
		Assert.DoesNotContain(" ", feed.Substring(5));
		Assert.Contains(log, l => l.StartsWith("open http://twitter.com/intent/tweet?text=Hurraahh%21%20Get%20") && l.EndsWith("&amp;lang=en"));
		Click("ShareBack");
		Assert.False(Find("FacebookShare").activeSelf || Find("TweeterShare").activeSelf || Find("ShareBack").activeSelf);
		Assert.True(Find("Share").activeSelf);
	}

	[Fact]
	public void TheMoverDropsThenSwingsAndEscapeReturnsToTheMenu()
	{
		Transform mover = Find("SideMover").transform;
		float low = 0, high = 0;
		for (int frame = 0; frame < 300; frame++)
		{
			Engine.Frame();
			low = System.Math.Min(low, mover.localPosition.x);
			high = System.Math.Max(high, mover.localPosition.x);
		}
		Assert.Equal(0.8f, mover.localPosition.y, 2);
		Assert.Equal(-2, low, 1);
		Assert.Equal(2, high, 1);
		Escape();
		Assert.Equal("MainMenu", Engine.scene);
	}
}
