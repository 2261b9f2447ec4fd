/*
 * Checks the map scene: button graphics for unlocked, locked and current levels, level stars,
 * opening the store, picking a level to load its scene, one-finger panning held inside limits, and
 * Escape going back to MainMenu. Prefs are set before Go("MapScene") so the map reads them when it
 * loads.
 */
using UnityEngine;
using Xunit;

public class MapTests : Play
{
	/// <summary>
	/// Returns the sliced sprite under a level button's ButtonGraphic child.
	/// </summary>
	static tk2dSlicedSprite Graphic(int level) => Find("level" + level).transform.FindChild("ButtonGraphic").GetComponent<tk2dSlicedSprite>();

	[Fact]
	public void TheMapLightsUnlockedLevelsGlowsTheCurrentOneAndShowsStars()
	{
		Prefs.levelNo = 12;
		// Index 0 holds level 1's stars, which the level1 check further on confirms.
		Prefs.StarOnLevel[0] = 3;
		Go("MapScene");
		Assert.Equal(Color.white, Graphic(11).color);
		// Locked levels are dimmed: level 13 has red 0.4, while unlocked level 11 stays white.
		Assert.Equal(0.4f, Graphic(13).color.r);
		Assert.Equal("Levelnow", Graphic(12).CurrentSprite.name);
		Assert.False(Graphic(12).transform.FindChild("Text").gameObject.activeSelf);
		Vector3 glow = Find("glow").transform.localPosition, current = Find("level12").transform.localPosition;
		// The glow takes the current level's x and y, at z -4.
		Assert.Equal(new Vector3(current.x, current.y, -4).ToString(), glow.ToString());
		Assert.Equal("3", Find("level1").transform.FindChild("star").GetComponent<tk2dSprite>().CurrentSprite.name);
		Assert.Equal("0", Find("level2").transform.FindChild("star").GetComponent<tk2dSprite>().CurrentSprite.name);
		Send("MapSceneBtnController", "ShowStore");
		Engine.Run(1.1f);
		Assert.Equal(0, Find("StoreScriptController").transform.localPosition.x);
	}

	[Fact]
	public void AnUnlockedLevelStartsItsRegionAndALockedOneDoesNothing()
	{
		Prefs.levelNo = 12;
		Go("MapScene");
		// Level 13 is past levelNo 12, so after a frame the scene is still MapScene.
		Send("MapSceneBtnController", "level13");
		Engine.Frame();
		Assert.Equal("MapScene", Engine.scene);
		Send("MapSceneBtnController", "level12");
		// Level 12 loads GameSceneRegion2 and level 10 loads GameScene, and each stores its number
		// on GlobalObject.
		Assert.Equal("GameSceneRegion2", Engine.scene);
		Assert.Equal(12, Get<GlobalObjectCOntroller>("GlobalObject").levelNo);
		Go("MapScene");
		Send("MapSceneBtnController", "level10");
		Assert.Equal("GameScene", Engine.scene);
		Assert.Equal(10, Get<GlobalObjectCOntroller>("GlobalObject").levelNo);
	}

	/// <summary>
	/// The touch is injected and then one frame runs, so the map handles it.
	/// </summary>
	static void Touch(float x, float y, TouchPhase phase)
	{
		Engine.Touch(x, y, phase);
		Engine.Frame();
	}

	[Fact]
	public void OneFingerPansTheMapWithinItsLimitsAndEscapeLeaves()
	{
		Go("MapScene");
		Transform bg = Find("BG").transform;
		Touch(640, 360, TouchPhase.Began);
		Touch(320, 360, TouchPhase.Moved);
		// A drag of 320 pixels to the left from the centre moves BG to x 8.6.
		Assert.Equal(8.6f, bg.position.x, 2);
		Touch(1280, 720, TouchPhase.Moved);
		// A large drag stops at the limits x 13.04 and y 1.42.
		Assert.Equal(new Vector3(13.04f, 1.42f, 0).ToString(), bg.position.ToString());
		Touch(0, 0, TouchPhase.Moved);
		Assert.Equal(-1.41f, bg.position.y, 2);
		Touch(0, 0, TouchPhase.Ended);
		// A move after Ended, with no new Began, leaves BG where it was.
		Touch(640, 360, TouchPhase.Moved);
		Assert.Equal(-1.41f, bg.position.y, 2);
		Escape();
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void ATwoFingerTouchDoesNotPan()
	{
		Go("MapScene");
		Transform bg = Find("BG").transform;
		Touch(640, 360, TouchPhase.Began);
		// No frame runs after this, so two touches arrive in the same frame.
		Engine.Touch(320, 360, TouchPhase.Moved);
		Touch(330, 360, TouchPhase.Moved);
		Touch(320, 360, TouchPhase.Moved);
		// x stays at the value the map opened with, because no pan happened.
		Assert.Equal(13.04f, bg.position.x, 2);
	}
}
