// Drives the game as a player does, through the host's scene builders and the engine stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected readonly List<string> log = new List<string>();

	/// <summary>A first start: the splash, one frame in.</summary>
	protected Play() : this(null) { }

	/// <summary>A start after an earlier run has left these prefs.</summary>
	protected Play(Action saved)
	{
		Engine.Reset();
		Engine.Log = log.Add;
		saved?.Invoke();
		Scenes.Register();
		Engine.Load(0);
		Engine.Frame();
	}

	/// <summary>A script's exception is printed and play goes on, as in the engine; none may happen.</summary>
	public void Dispose() => Assert.DoesNotContain(log, l => l.StartsWith("exception") || l.Contains("has no receiver"));

	protected static GameObject Find(string name) => Engine.Find(name);
	protected static T Get<T>(string name) => Find(name).GetComponent<T>();
	protected static string Text(string name) => Get<tk2dTextMesh>(name).text;
	protected static PalyerPrefControllerScript Prefs => Get<PalyerPrefControllerScript>("PlayerPrefsStore");

	protected static void Go(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>What a tk2d button does: a message to its target, then a frame.</summary>
	protected static void Send(string name, string method)
	{
		Engine.Send(Find(name), method, null, true);
		Engine.Frame();
	}

	protected static void Click(string name)
	{
		Get<Button>(name).onClick.Invoke();
		Engine.Frame();
	}

	protected static void Escape()
	{
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
	}

	/// <summary>Level n, started from the level map.</summary>
	protected static void Level(int n)
	{
		Prefs.levelNo = Math.Max(Prefs.levelNo, n);
		Go("MapScene");
		Send("MapSceneBtnController", "level" + n);
		Engine.Frame();
	}

	/// <summary>A press of the camera button, and the 0.2 s until the shot is judged.</summary>
	protected static void Shoot()
	{
		Engine.Send(Find("CamBtn"), "OnMouseDown", null, true);
		Engine.Run(0.3f);
	}

	static bool InReticle(Transform animal, string[] kinds) =>
		kinds.Any(k => animal.name == k + "bar") && Math.Abs(animal.position.x - Find("ShotArea").transform.position.x) < 0.1f;

	/// <summary>
	/// Presses the camera button whenever an animal of these kinds is in the reticle, reloading
	/// at the limit, until the level ends or done says so.
	/// </summary>
	protected static void Hunt(Func<bool> done, params string[] kinds)
	{
		Transform layer = Find("Layer").transform;
		for (int frame = 0; frame < 5000 && !Find("gameover").activeSelf && !done(); frame++)
		{
			if (Text("ShotCount").StartsWith("4 / 4")) Engine.Send(Find("CamBtn"), "refresh", null, true);
			else if (Enumerable.Range(0, layer.childCount).Any(i => InReticle(layer.GetChild(i), kinds)))
				Shoot();
			Engine.Frame();
		}
	}
}
