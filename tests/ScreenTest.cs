using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with an empty world at the game's first start, plays a screen by the player's
/// commands and reads what was logged.
/// </summary>
public abstract class ScreenTest
{
	private readonly StringWriter _log = new StringWriter();

	protected ScreenTest()
	{
		Engine.Clear();
		Console.SetOut(_log);
		GE.CountStartGame = 0;
		HandHelper.IsShowed = false;
		foreach (var game in typeof(Statistics).GetFields())
			Saved(game.Name).Clear();
	}

	protected static GameObject Open(string screen, Language language = Language.En)
	{
		return Screens.Open(screen, language);
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Assert.True(Program.Execute(command), command);
	}

	// What was logged since the last call.
	protected string Log()
	{
		var log = _log.ToString();
		_log.GetStringBuilder().Clear();
		return log;
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Text(string name)
	{
		return Find<UILabel>(name).text;
	}

	protected static List<StatisticsCounter> Saved(string game)
	{
		return (List<StatisticsCounter>)typeof(Statistics).GetField(game).GetValue(null);
	}

	// The answer card (Item1 to Item4) that holds the number, or one that does not.
	protected static string Card(int number, bool holding)
	{
		for (int i = 1; i <= 4; i++)
		{
			if ((Find<NumberObject>("Item" + i).Number == number) == holding)
				return "Item" + i;
		}
		return null;
	}

	// Runs frames until the condition holds, for a minute at most.
	protected static void WaitFor(Func<bool> condition)
	{
		for (int i = 0; i < 3000 && !condition(); i++)
			Engine.Run(Engine.FrameTime);
		Assert.True(condition());
	}
}
