using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game from empty PlayerPrefs, after resetting the static state the way
/// the game's own home button does, and reads what the game prints (Android calls, sounds, links).
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Click.s_playerOpendSingleField = false;
		Click.s_openedFields = 0;
		Click.s_atLeastOneOpened = new bool[4];
		FinalAnswersEditText.s_findalFildsGuessed = new bool[5];
		FinalAnswersEditText.s_playerTryedToAnswer = false;
		FinalAnswersEditText.s_checkForPass = false;
		FinalAnswersEditText.s_numberOfClicks = 0;
		FinalAnswersEditText.s_iAmAbleToClickFinalField = 0;
		FinalAnswersEditText.s_numberOfTrysPlayer1 = 3;
		FinalAnswersEditText.s_numberOfTrysPlayer2 = 3;
		FinalAnswersEditText.s_checkForPassFinished = false;
		HomeExitScript.s_calledFromPause = false;
		MainScript.s_finishedFinal = false;
		MainScript.s_timeOver = false;
		MainScript.s_player1TimeLeft = 25;
		MainScript.s_player2TimeLeft = 25;
		MainScript.player1 = false;
		MainScript.player2 = false;
		MainScript.s_maxPoints = new[] { 9, 9, 9, 9 };
		MainScript.fieldsOpenedinRandomFunction = 0;
		MainScript.s_promenio = false;
		MainScript.backFromGame = false;
		MakeIconsNice.changedLanguagge = false;
		MakeIconsNice.changedLanguagge1 = false;
		MakeIconsNice.changedLanguagge2 = false;
		SettingsFromPause.settingsFromPause = false;
		Statics.s_P1 = false;
		Statics.s_P2 = false;
		Statics.calledFromMain = false;
		TimeToWait.time = 600;
		StartMenuScript.calledFromStart = false;
		Console.SetOut(output);
		Game.Start(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs"));
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(Engine.PrefsPath);
	}

	/// <summary>What the game printed since the last call.</summary>
	protected string Printed()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	/// <summary>Lets the loading scene hand over to the game's scene.</summary>
	protected static void ToStartMenu()
	{
		Game.Wait(2.1f);
		Assert.True(Shows("StartMenu"));
	}

	/// <summary>A two-player match on puzzle 0 of the language's bank (Elephant, Lion, Giraffe, Zebra: Africa in English).</summary>
	protected static void StartMatch()
	{
		ToStartMenu();
		PlayerPrefs.SetInt("GATP", 1);
		Tap("TwoPlayers");
		Assert.True(Shows("GameScreen"));
	}

	protected static void Tap(string name)
	{
		Assert.True(Game.Tap(name), name);
	}

	protected static void Answer(string field, string text)
	{
		Tap(field);
		Assert.True(Game.Type(text));
	}

	protected static bool Shows(string name)
	{
		return Game.Find(name) != null;
	}

	protected static string Text(string name)
	{
		return Game.Find(name).GetComponent<TextMesh>().text;
	}

	protected static string Sprite(string name)
	{
		return Game.Find(name).GetComponent<SpriteRenderer>().sprite.name;
	}

	protected static int Opened()
	{
		int open = 0;
		foreach (string column in new[] { "A", "B", "C", "D" })
		{
			for (int i = 1; i <= 4; i++)
			{
				open += Shows(column + i + " Open") ? 1 : 0;
			}
		}
		return open;
	}
}
