/*
 * Plays two-player matches on puzzle 0 through taps, typed answers, waits and sent messages, and
 * checks turns, opened clues, scores, tries, the end screen, the saved prefs and the Android calls
 * printed. Every test starts with StartMatch from the base class, so the board holds Elephant,
 * Lion, Giraffe and Zebra with Africa as the final, and each column starts at the 9 points the
 * base class puts in s_maxPoints. A solved column pays 9 minus the clues opened in it, and the
 * final pays 25 plus what the unsolved columns still hold.
 */
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	/// <summary>
	/// Player 1 opens A1, solves column A for 9 - 1 = 8, keeps the turn after the right answer and
	/// solves the final at once.
	/// </summary>
	static void WinWithTheFinal()
	{
		Tap("A1 Left Upper");
		Answer("Column A", "Elephant");
		Answer("Final Solution", "Africa");
	}

	[Fact]
	public void AMatchShowsThePuzzleOfTheLanguageAndOpensOneClueATurn()
	{
		StartMatch();
		Assert.Contains("android: CheckVideoAdsOnOpen()", Printed());
		Assert.True(Shows("Player1Playing"));
		Tap("A1 Left Upper");
		Assert.Equal("Trunk", Text("A1 Clue"));
		Assert.Contains("sound: OpenClueSound", Printed());
		// A second clue on the same turn is refused, so the count of open clues stays at 1.
		Tap("B1 Right Upper");
		Assert.False(Shows("B1 Open"));
		Assert.Equal(1, Opened());
	}

	[Fact]
	public void ATimeOutGivesTheTurnAwayAndOpensARandomClue()
	{
		StartMatch();
		// The base class gives each player 25 seconds, so 25.5 runs out player 1's clock; player
		// 1's display resets to 25 and player 2's reads 24 half a second into the new turn.
		Game.Wait(25.5f);
		Assert.True(Shows("Player2Playing"));
		Assert.False(Shows("Player1Playing"));
		Assert.Equal(1, Opened());
		Assert.Equal("25", Text("Player1Time"));
		Assert.Equal("24", Text("Player2Time"));
	}

	[Fact]
	public void PassGivesTheTurnAwayWithARandomClueOnlyWhenNoneWasOpened()
	{
		StartMatch();
		Tap("A1 Left Upper");
		// Player 1 already opened A1, so this pass adds no clue; the second pass comes from player
		// 2, who opened none, and a random clue makes the count 2.
		Tap("PassButton");
		Assert.True(Shows("Player2Playing"));
		Assert.Equal(1, Opened());
		Assert.Contains("sound: PassSound", Printed());
		Tap("PassButton");
		Assert.True(Shows("Player1Playing"));
		Assert.Equal(2, Opened());
	}

	[Fact]
	public void AColumnPaysItsRemainingPointsToThePlayerOnTurnForAnySpelling()
	{
		StartMatch();
		Tap("A1 Left Upper");
		Tap("PassButton");
		Tap("A2 Left Upper");
		// Two clues are open in column A, so the column pays 9 - 2 = 7 to player 2; the plural,
		// all-capital answer still counts and the column shows its proper spelling.
		Answer("Column A", "ELEPHANTS");
		Assert.Equal("Elephant", Text("Column A Text"));
		Assert.Equal("7", Text("Player2Score"));
		Assert.Equal("0", Text("Player1Score"));
		// Solving opens all four clues of the column, and the solver keeps the turn.
		Assert.Equal(4, Opened());
		Assert.True(Shows("Player2Playing"));
		Printed();
		// Tapping another column before opening a clue this turn only shows the warning: no
		// wrong-answer sound, no change of turn.
		Tap("Column B");
		Assert.True(Shows("OpenAtLeastOne"));
		Assert.DoesNotContain("sound: WrongAnswerSound", Printed());
		Assert.True(Shows("Player2Playing"));
	}

	[Fact]
	public void AWrongAnswerPassesTheTurnAndTheNextAnswerWaitsForAClue()
	{
		StartMatch();
		Tap("A1 Left Upper");
		// An empty answer neither passes the turn nor fills the column.
		Answer("Column A", "");
		Assert.True(Shows("Player1Playing"));
		Assert.Equal("A", Text("Column A Text"));
		Answer("Column A", "Mammoth");
		Assert.True(Shows("Player2Playing"));
		Assert.Equal("A", Text("Column A Text"));
		Assert.Contains("sound: WrongAnswerSound", Printed());
		// TouchScreenKeyboard.Open stores each new keyboard in Engine.Keyboard, so the same object
		// after the tap means no keyboard opened until player 2 opens a clue.
		TouchScreenKeyboard used = Engine.Keyboard;
		Tap("Column A");
		Assert.Same(used, Engine.Keyboard);
		Tap("B1 Right Upper");
		Tap("Column A");
		Assert.NotSame(used, Engine.Keyboard);
	}

	[Fact]
	public void TheFinalWinsTheMatchWithTheOtherColumnsAnd25()
	{
		StartMatch();
		WinWithTheFinal();
		Game.Wait(0.5f);
		string printed = Printed();
		// Column A and the final each play the right-answer sound, so splitting on it gives 3
		// pieces. The 60 is 8 from column A plus the 27 of the three untouched columns plus 25.
		Assert.Equal(3, printed.Split("sound: RightAnswerSound").Length);
		Assert.True(Shows("EndScreen"));
		Assert.Equal("60", Text("Player1Score"));
		Assert.Equal("PLAYER 1 WON! \n REMATCH?", Text("WhoWon"));
		Assert.Equal(16, Opened());
		Assert.Contains("sound: WinSound", printed);
		Assert.Equal(4, PlayerPrefs.GetInt("LEFTTOPLAY"));
		// The sorting layer and order on the winner text are checked only after this further wait.
		Game.Wait(0.1f);
		Renderer front = Game.Find("WhoWon").GetComponent<Renderer>();
		Assert.Equal("Front", front.sortingLayerName);
		Assert.Equal(11, front.sortingOrder);
		Game.Back();
		Assert.False(Shows("EndScreen"));
	}

	[Fact]
	public void WithAllColumnsSolvedAFinalAttemptCostsATry()
	{
		StartMatch();
		string[] answers = { "Elephant", "Lion", "Giraffe", "Zebra" };
		string[] columns = { "A", "B", "C", "D" };
		string[] clues = { "A1 Left Upper", "B1 Right Upper", "C1 Left Lower", "D1 Right Lower" };
		// Each pass hands the turn over before the next clue, so the players alternate: columns A
		// and C pay 8 each to player 1, B and D 8 each to player 2.
		for (int i = 0; i < 4; i++)
		{
			if (i > 0)
			{
				Tap("PassButton");
			}
			Tap(clues[i]);
			Answer("Column " + columns[i], answers[i]);
		}
		Assert.True(Shows("Player2Playing"));
		Answer("Final Solution", "Safari");
		// The attempt spends player 2's first try while player 1 keeps all of theirs, and it still
		// takes the match: 16 from two columns plus 25 gives 41.
		Assert.False(Shows("Player2Try1"));
		Assert.True(Shows("Player1Try1"));
		Assert.Equal("16", Text("Player1Score"));
		Assert.Equal("41", Text("Player2Score"));
		Assert.Equal("PLAYER 2 WON! \n REMATCH?", Text("WhoWon"));
	}

	[Fact]
	public void OnceAllCluesAreOpenEachTurnCostsATryAndTheMatchEndsWhenBothRunOut()
	{
		StartMatch();
		Tap("A1 Left Upper");
		Answer("Column A", "Elephant");
		// Once every clue is open each pass costs the player a try; 40 passes is only an upper
		// bound that stops the loop if the end screen never comes.
		for (int i = 0; i < 40 && !Shows("EndScreen"); i++)
		{
			Tap("PassButton");
		}
		Assert.True(Shows("EndScreen"));
		Assert.Equal(16, Opened());
		Assert.False(Shows("Player1Try3"));
		Assert.False(Shows("Player2Try3"));
		// Only column A was solved, for 8, and the final is shown solved when the match ends this
		// way.
		Assert.Equal("8", Text("Player1Score"));
		Assert.Equal("0", Text("Player2Score"));
		Assert.Equal("Africa", Text("Final Solution Text"));
		Tap("EndExit");
		Assert.False(Shows("EndScreen"));
		Assert.True(Shows("GameScreen"));
	}

	[Fact]
	public void WarningsAskForAClueOrAColumnFirstAndClose()
	{
		StartMatch();
		Tap("Column A");
		Assert.True(Shows("OpenAtLeastOne"));
		// The first tap leaves the warning up and a second one closes it.
		Tap("OpenAtLeastOne");
		Assert.True(Shows("OpenAtLeastOne"));
		Tap("OpenAtLeastOne");
		Assert.False(Shows("OpenAtLeastOne"));
		Tap("Final Solution");
		Assert.True(Shows("SolveAtLeastOne"));
		// The back key closes the warning without opening the quit prompt.
		Game.Back();
		Assert.False(Shows("SolveAtLeastOne"));
		Assert.False(Shows("QuitMatch"));
	}

	[Fact]
	public void RematchStartsTheNextMatchAtOnceAndAdsComeAtMostOnceAMinute()
	{
		StartMatch();
		Tap("Player1Name");
		Game.Type("Ana");
		// A wait of "0" lets the first win call the interstitial; the rematch win that follows
		// calls none.
		PlayerPrefs.SetString("CommertialTimeToWait", "0");
		WinWithTheFinal();
		Assert.Contains("android: CallCommercials(INTERSTITIAL_ON_SHARE)", Printed());
		Tap("RematchButton");
		Assert.True(Shows("GameScreen"));
		Assert.False(Shows("StartMenu"));
		Assert.Equal(0, PlayerPrefs.GetInt("Rematch"));
		Assert.Equal("Ana", Text("Player1Name"));
		// The rematch keeps the typed name and leaves a single object named Singleton.
		Assert.Single(Engine.Objects, o => o.name == "Singleton");
		WinWithTheFinal();
		Assert.DoesNotContain("CallCommercials", Printed());
		Assert.Equal(3, PlayerPrefs.GetInt("LEFTTOPLAY"));
	}

	[Theory]
	[InlineData("ima", 0)]
	[InlineData("nema", 5)]
	public void TheLastFreeGameStartsTheWaitOnlyWhenAVideoAdIsThere(string ads, int left)
	{
		PlayerPrefs.SetInt("LEFTTOPLAY", 1);
		StartMatch();
		// The reply decides the last free game: "ima" ends at 0 games with the notification and
		// the saved time, "nema" at 5 with neither.
		Game.Send("GameScreen", "androidCheckedForVideoCommercials", ads);
		WinWithTheFinal();
		Assert.Equal(left, PlayerPrefs.GetInt("LEFTTOPLAY"));
		Assert.Equal(left == 0, Printed().Contains("android: makeNotificationForVideoFromUnity()"));
		Assert.Equal(left == 0, PlayerPrefs.HasKey("TIME_FIFHT_WAS_PLAYED"));
	}

	[Fact]
	public void TheFourthFinishedMatchAsksForARating()
	{
		StartMatch();
		// With the count at 3, this win makes it 4, and the rating prompt comes up instead of the
		// end screen.
		PlayerPrefs.SetInt("TELLUSWHY", 3);
		WinWithTheFinal();
		Assert.True(Shows("DoYouLike"));
		Assert.False(Shows("EndScreen"));
		Assert.Equal(4, PlayerPrefs.GetInt("TELLUSWHY"));
		Game.Back();
		Assert.False(Shows("DoYouLike"));
	}
}
