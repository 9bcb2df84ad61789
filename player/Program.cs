using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: opens one screen as the game does, then takes a child's touches as typed commands,
/// one a line, and prints the screen after each.
/// </summary>
public static class Program
{
	public const string Usage = "commands: click NAME, drop NAME TARGET, wait SECONDS, back, quit";

	public static int Main(string[] args)
	{
		if (args.Length == 0 || !Screens.Names.Contains(args[0]))
		{
			Console.WriteLine("usage: dotnet run --project player -- SCREEN [ru|en] [objects]");
			Console.WriteLine("screens: " + string.Join(", ", Screens.Names));
			return 1;
		}
		var language = args.Length > 1 && args[1] == "en" ? Language.En : Language.Ru;
		var root = Screens.Open(args[0], language, args.Length > 2 && args[2] == "objects");
		Console.WriteLine(Usage);
		Print(root);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			if (!Execute(line))
				Console.WriteLine(Usage);
			Print(root);
		}
		// Leaving the screen turns it off, which saves its statistics.
		root.SetActive(false);
		foreach (var game in typeof(Statistics).GetFields())
		{
			foreach (var counter in (List<StatisticsCounter>)game.GetValue(null))
			{
				if (counter != null)
					Console.WriteLine(game.Name + ": " + counter.SuccessCount + " right, " + counter.FailedCount + " wrong");
			}
		}
		return 0;
	}

	/// <summary>
	/// Runs one command; false when it is not one.
	/// </summary>
	public static bool Execute(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		if (words.Length == 2 && words[0] == "click")
		{
			var button = Touched(words[1]);
			if (button != null)
				button.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		}
		else if (words.Length == 3 && words[0] == "drop")
		{
			var item = Touched(words[1]);
			var target = Touched(words[2]);
			if (item != null && target != null)
				target.SendMessage("OnDrop", item, SendMessageOptions.DontRequireReceiver);
		}
		else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Engine.Run(seconds);
		else if (words.Length == 1 && words[0] == "back")
			Engine.Press(KeyCode.Escape);
		else
			return false;
		return true;
	}

	// NGUI touches only what is shown and has an enabled collider.
	private static GameObject Touched(string name)
	{
		var o = GameObject.Find(name);
		if (o != null && o.GetComponent<Collider>() != null && o.GetComponent<Collider>().enabled)
			return o;
		Console.WriteLine(name + " cannot be touched now");
		return null;
	}

	/// <summary>
	/// Prints every active object that shows something: its path, local position and what it shows.
	/// </summary>
	public static void Print(GameObject root)
	{
		Print(root.transform, "");
	}

	private static void Print(Transform t, string path)
	{
		if (!t.gameObject.activeSelf)
			return;
		path += t.gameObject.name;
		var label = t.GetComponent<UILabel>();
		var sprite = t.GetComponent<UISprite>();
		var camera = t.GetComponent<Camera>();
		string shown = null;
		if (label != null)
			shown = "\"" + label.text + "\"";
		else if (sprite != null)
			shown = "[" + sprite.spriteName + (sprite.fillAmount < 1 ? " " + Number(sprite.fillAmount) : "") + "]";
		else if (camera != null)
			shown = "rect " + camera.rect;
		if (shown != null)
			Console.WriteLine(path + " (" + Number(t.localPosition.x) + ", " + Number(t.localPosition.y) + ") " + shown);
		for (int i = 0; i < t.childCount; i++)
			Print(t.GetChild(i), path + "/");
	}

	private static string Number(float value)
	{
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
