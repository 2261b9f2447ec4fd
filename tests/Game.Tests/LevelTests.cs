/*
 * Drives level 1 through the Play helpers and checks scene state: where the HUD sits, animals
 * crossing the bar, a cleared level's stars and coins, a missed shot, the coin doubler, and the
 * clock failing a level and then a revive. Each test advances simulated time with Engine.Run and
 * reads sprite names, texts, prefs and the log. The asserts show that coins start at 50.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// xUnit builds a new instance for each fact, so every test starts from a freshly loaded level
	/// 1.
	/// </summary>
	public LevelTests() => Level(1);

	/// <summary>
	/// This reads Layer's first child each time it is used, so tests copy it to a local to keep
	/// following the same animal.
	/// </summary>
	static Transform Animal => Find("Layer").transform.GetChild(0);

	[Fact]
	public void TheHudIsPlacedAndAnimalsCrossAlongTheBar()
	{
		// Comparing ToString output makes the check depend on how the vectors are formatted, not
		// on exact float equality.
		Assert.Equal(new Vector3(0, -3.95f, 38).ToString(), Find("bar").transform.position.ToString());
		Assert.Equal(new Vector3(0, 0, 38).ToString(), Find("ShotArea").transform.position.ToString());
		Assert.Equal(new Vector3(6.57f, -3.33f, 38).ToString(), Find("CamBtn").transform.position.ToString());
		Transform first = Animal;
		string kind = first.GetComponent<tk2dSprite>().CurrentSprite.name;
		// A bar animal is named after its sprite kind plus "bar".
		Assert.Equal(kind + "bar", first.name);
		Assert.Equal(2.5f, System.Math.Abs(first.position.x), 1);
		Assert.Equal(-3.95f, first.position.y, 2);
		float start = first.position.x;
		Engine.Run(1);
		Assert.True(System.Math.Abs(first.position.x) < System.Math.Abs(start) - 0.1f);
		// The sprite faces away from its start side: with a positive x scale, it must have started
		// at negative x.
		Assert.Equal(first.localScale.x > 0 ? -1 : 1, System.Math.Sign(start));
		Engine.Run(20);
		// Unity's == overload reports a destroyed object as null, so this shows the animal was
		// removed.
		Assert.True(first == null);
	}

	[Fact]
	public void ALevelPlayedToAClearCountsSnapsCoinsAndStars()
	{
		// The stop condition never holds, so the callback never ends this hunt early.
		Hunt(() => false, "dear", "rabbit");
		Assert.Equal("level cleared (2)", Get<tk2dSprite>("popUp").CurrentSprite.name);
		Assert.Equal(4, Get<CameraObjectPositioning>("Main Camera").starCount);
		Engine.Run(0.5f);
		Assert.Equal("-3.82 -3.19 -2.67", string.Join(" ", new[] { 1, 2, 3 }.Select(i => Find("star_" + i).transform.localPosition.x.ToString("0.00"))));
		int earned = int.Parse(Text("EarnedCoin"));
		Assert.True(earned >= 20);
		// The earned coins are added to the starting 50.
		Assert.Equal(50 + earned, Prefs.TotalCoin);
		Assert.Equal((50 + earned).ToString(), Text("CoinCOunter"));
		Assert.Equal(Text("TotalCoined"), Text("CoinCOunter"));
	}

	[Fact]
	public void AnAnimalOutsideTheReticleIsNotSnapped()
	{
		Transform first = Animal;
		Shoot();
		Assert.True(first != null);
		Assert.Equal(50, Prefs.TotalCoin);
		// Nothing was snapped, so the coin counter text is still empty while the shot count moves
		// to "1 / 4".
		Assert.Equal("", Text("CoinCOunter"));
		Assert.Equal("1 / 4", Text("ShotCount"));
	}

	[Fact]
	public void TheCoinDoublerDoublesEachSnap()
	{
		PlayerPrefsX.SetBool("coindouble", true);
		// The hunt stops at the first coin gain, and here that gain is 20.
		Hunt(() => Prefs.TotalCoin > 50, "dear", "rabbit", "bird", "dog");
		Assert.Equal(70, Prefs.TotalCoin);
	}

	[Fact]
	public void TheClockFailsALevelAndARevivePlaysOnToTheNextEnd()
	{
		CameraObjectPositioning stars = Get<CameraObjectPositioning>("Main Camera");
		Hunt(() => stars.starCount > 1, "dear");
		Engine.Run(60.1f);
		Assert.Equal("level failed", Get<tk2dSprite>("popUp").CurrentSprite.name);
		Assert.True(Find("reviveBtn").activeSelf);
		Assert.Contains("sound levelfailed on SoundEffects", log);
		Engine.Run(1.5f);
		Assert.Contains("Chartboost: interstitial at Game Over", log);
		// The animal count is saved so the later check can show that play went on and spawned more
		// animals.
		int animals = Find("Layer").transform.childCount;
		Send("UnityAdsManager", "ShowAdForRevive");
		Engine.Run(1.1f);
		Assert.False(Find("gameover").activeSelf);
		Assert.False(Find("Black").activeSelf);
		Assert.Equal(1, stars.starCount);
		Engine.Run(0.5f);
		Assert.Equal(2.85f, Find("star_1").transform.localPosition.x, 2);
		Hunt(() => stars.starCount > 1, "dear");
		Assert.Equal(2, stars.starCount);
		Assert.True(Find("Layer").transform.childCount > animals);
		// The log is cleared so Assert.Single counts only the second failure's sound.
		log.Clear();
		Engine.Run(60);
		Assert.True(Find("gameover").activeSelf);
		Assert.Single(log, "sound levelfailed on SoundEffects");
	}
}
