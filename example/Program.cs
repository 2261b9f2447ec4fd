// The start: a console host that does the engine's part. It registers the scenes, keeps
// PlayerPrefs in a file, loads build index 0, then plays the frames and takes a player's input,
// one command a line (see README), printing what happens.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.PrefsFile = args.Length > 0 ? args[0] : "playerprefs.txt";
		Engine.Load(0);
		string line;
		while (!Engine.hasQuit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string scene = Engine.scene;
			if (words.Length > 0) Command(words[0], words.Skip(1).ToArray());
			// A newly loaded scene starts before the player can act on it.
			if (Engine.scene != scene) Engine.Frame();
		}
		// Closing the program closes the app.
		if (!Engine.hasQuit) Application.Quit();
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>The object named by the words from..to, or null after saying it isn't there.</summary>
	static GameObject Named(string[] args, int from, int to)
	{
		string name = string.Join(" ", args.Skip(from).Take(to - from));
		GameObject go = Engine.Find(name);
		if (go == null) Console.WriteLine("no object " + name + " in " + Engine.scene);
		return go;
	}

	static void Command(string verb, string[] args)
	{
		GameObject go;
		switch (verb)
		{
			case "wait": Engine.Run(Number(args[0])); return;
			case "quit": Application.Quit(); return;
			case "suspend": Engine.Pause(true); Engine.Pause(false); break;
			case "key": Engine.Key(Enum.Parse<KeyCode>(args[0])); break;
			case "tap": Engine.Tap(); break;
			case "touch": Engine.Touch(Number(args[0]), Number(args[1]), Enum.Parse<TouchPhase>(args[2], true)); break;
			case "send":
				if ((go = Named(args, 0, args.Length - 1)) == null) return;
				Engine.Send(go, args[args.Length - 1], null, true);
				break;
			case "mouse":
				if ((go = Named(args, 0, args.Length)) == null) return;
				Engine.Send(go, "OnMouseDown", null, true);
				break;
			case "drag":
				if ((go = Named(args, 0, args.Length - 2)) == null) return;
				Engine.Drag(go, Number(args[args.Length - 2]), Number(args[args.Length - 1]));
				break;
			case "click":
				if ((go = Named(args, 0, args.Length)) == null) return;
				Toggle toggle = go.GetComponent<Toggle>();
				Button button = go.GetComponent<Button>();
				if (toggle != null) toggle.onValueChanged.Invoke(toggle.isOn = !toggle.isOn);
				else if (button != null && button.interactable) button.onClick.Invoke();
				else Console.WriteLine(go.name + " takes no click");
				break;
			case "show":
				if ((go = Named(args, 0, args.Length)) != null) Console.WriteLine(Show(go));
				return;
			default: Console.WriteLine("unknown command " + verb); return;
		}
		Engine.Frame();
	}

	static string Show(GameObject go)
	{
		string s = go.name + (go.activeInHierarchy ? " (active)" : " (inactive)") + " at " + go.transform.position + " scale " + go.transform.localScale;
		tk2dTextMesh mesh = go.GetComponent<tk2dTextMesh>();
		Text text = go.GetComponent<Text>();
		tk2dBaseSprite sprite = go.GetComponent<tk2dBaseSprite>();
		Toggle toggle = go.GetComponent<Toggle>();
		if (mesh != null || text != null) s += " text \"" + (mesh != null ? mesh.text : text.text) + "\"";
		if (sprite != null) s += " sprite " + sprite.CurrentSprite.name + " color " + sprite.color;
		if (toggle != null) s += " on " + toggle.isOn;
		for (int i = 0; i < go.transform.childCount; i++)
			s += (i == 0 ? ", holding " : ", ") + go.transform.GetChild(i).name + " at x " + go.transform.GetChild(i).position.x.ToString("0.00", CultureInfo.InvariantCulture);
		return s;
	}
}
