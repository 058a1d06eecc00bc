/*
 * Plays the game through simulated taps, typed text, the back key, timed waits and raw touches,
 * then checks which screens show, label text, saved PlayerPrefs, Time.timeScale and audio volume.
 * Each test starts from StartMatch or ToStartMenu. ToRatingPrompt is a shared setup that plays a
 * round until the DoYouLike prompt appears.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void RenamingAPlayerKeepsTheNameAndAnEmptyNameChangesNothing()
	{
		StartMatch();
		Tap("Player1Name");
		// Opening the name editor freezes the game at timeScale 0, and entering a name brings it
		// back to 1.
		Assert.Equal(0, Time.timeScale);
		Game.Type("Ana");
		Assert.Equal("Ana", Text("Player1Name"));
		Assert.Equal("Ana", PlayerPrefs.GetString("Player1"));
		Assert.Equal(1, Time.timeScale);
		Tap("Player2Name");
		// Submitting an empty name leaves the label at its default instead of blanking it.
		Game.Type("");
		Assert.Equal("PLAYER 2", Text("Player2Name"));
	}

	[Fact]
	public void PauseStopsTheClockAndOpensSettingsThatComeBackToIt()
	{
		StartMatch();
		Tap("PauseButton");
		// The clock text is captured here. It must stay the same through a two-second wait while
		// paused and must change after resuming.
		string time = Text("Player1Time");
		Game.Wait(2);
		Assert.Equal(time, Text("Player1Time"));
		Tap("PauseSettings");
		Assert.True(Shows("Settings"));
		// Settings replaces the board rather than covering it, and SettingsBack restores both the
		// pause panel and the board.
		Assert.False(Shows("GameScreen"));
		Tap("SettingsBack");
		Assert.True(Shows("Pause"));
		Assert.True(Shows("GameScreen"));
		Tap("ResumeButton");
		Assert.False(Shows("Pause"));
		Game.Wait(2);
		Assert.NotEqual(time, Text("Player1Time"));
	}

	[Fact]
	public void PauseSettingsLanguageExitComesBackToTheBoard()
	{
		StartMatch();
		Tap("PauseButton");
		Tap("PauseSettings");
		Tap("LanguageButton");
		Tap("LanguageExit");
		Assert.True(Shows("Pause"));
		Tap("ResumeButton");
		Assert.True(Shows("GameScreen"));
		Assert.True(Shows("A1 Left Upper"));
	}

	[Fact]
	public void TheQuitPromptCancelsOrGoesHome()
	{
		StartMatch();
		Tap("A1 Left Upper");
		Tap("HomeButton");
		Assert.True(Shows("QuitMatch"));
		Assert.Equal(0, Time.timeScale);
		Tap("QuitCancel");
		Assert.False(Shows("QuitMatch"));
		Assert.Equal(1, Time.timeScale);
		// The back key reopens the quit prompt just as HomeButton did.
		Game.Back();
		Assert.True(Shows("QuitMatch"));
		Tap("QuitHome");
		Assert.True(Shows("StartMenu"));
		Assert.False(Shows("GameScreen"));
		// Going home is expected to reset MainScript.fieldsOpenedinRandomFunction to 0 after one
		// tile was opened.
		Assert.Equal(0, MainScript.fieldsOpenedinRandomFunction);
	}

	[Fact]
	public void NewGameFromPauseStartsAFreshMatch()
	{
		StartMatch();
		Tap("A1 Left Upper");
		Tap("PauseButton");
		Tap("NewGameButton");
		Assert.True(Shows("GameScreen"));
		Assert.False(Shows("StartMenu"));
		Assert.Equal(0, Opened());
		Assert.Equal(0, PlayerPrefs.GetInt("NewGame"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheBackKeyClosesTheMatchScreensInTurn()
	{
		StartMatch();
		Tap("PauseButton");
		Game.Back();
		Assert.False(Shows("Pause"));
		Assert.Equal(1, Time.timeScale);
		Tap("PauseButton");
		Tap("HomeButton");
		// From pause, HomeButton hides the pause panel. Back then returns to that panel and closes
		// the quit prompt.
		Assert.False(Shows("Pause"));
		Game.Back();
		Assert.True(Shows("Pause"));
		Assert.False(Shows("QuitMatch"));
	}

	static void ToRatingPrompt()
	{
		StartMatch();
		// TELLUSWHY is set to 3 before the puzzle is solved, so answering the final solution must
		// lead to the DoYouLike prompt.
		PlayerPrefs.SetInt("TELLUSWHY", 3);
		Tap("A1 Left Upper");
		Answer("Column A", "Elephant");
		Answer("Final Solution", "Africa");
		Assert.True(Shows("DoYouLike"));
	}

	[Fact]
	public void LikingTheGameAsksWhyByMail()
	{
		ToRatingPrompt();
		Tap("LikeYes");
		Assert.True(Shows("TellUsWhy"));
		Tap("EmailButton");
		Assert.Contains("android: emailUs()", Printed());
		Assert.DoesNotContain("[TellUsWhy]", Game.Show());
		// After the mail call, CloseLayouts.showedLayout[1] is expected to be set.
		Assert.True(CloseLayouts.showedLayout[1]);
	}

	[Fact]
	public void NotLikingTheGameAsksForACommentAndARating()
	{
		ToRatingPrompt();
		Tap("LikeNo");
		Assert.True(Shows("LeaveAComment"));
		Tap("RateButton");
		Assert.Contains("android: rate_app()", Printed());
		Assert.DoesNotContain("[LeaveAComment]", Game.Show());
	}

	[Fact]
	public void ArabicLabelsAreShapedOnce()
	{
		ToStartMenu();
		Tap("SettingsButton");
		Tap("LanguageButton");
		// The expected labels are given as Arabic presentation-form code points. Reopening the
		// screen must give the same string, so the shaping is not applied twice.
		string shaped = "\uFE94\uFED0\uFEE0\uFEDF\uFE8D";
		Assert.Equal(shaped, Text("LanguageArabic"));
		Assert.Equal("\uFEDA\uFE98\uFED0\uFEDF \uFEAE\uFE98\uFEA7\uFE8D", Text("ChooseLanguageArabic"));
		Assert.EndsWith("\uFE8E\uFE92\uFEA3\uFEAE\uFEE3", Game.Find("ArabicGuiText").GetComponent<GUIText>().text);
		Assert.EndsWith("Will appear correctly as:\n\uFE94\uFEF4\uFE91\uFEAE\uFECC\uFEDF\uFE8D", Game.Find("ArabicExample").GetComponent<GUIText>().text);
		Tap("LanguageBack");
		Tap("LanguageButton");
		Assert.Equal(shaped, Text("LanguageArabic"));
	}

	[Fact]
	public void TheScreensFitTheWidthAndButtonsAnswerTouches()
	{
		ToStartMenu();
		Assert.Equal(-1.65f, Game.Find("SettingsButton").transform.localPosition.x, 3);
		Assert.Equal(-2.8125f, Game.Find("LeftEdge").transform.position.x, 3);
		Assert.Equal(2.8125f, Game.Find("RightEdge").transform.position.x, 3);
		Transform button = Game.Find("TwoPlayers").transform;
		// Pressing shrinks the button to 0.9 scale. Dragging to (540, 1500) before release
		// restores scale 1 without activating it, so the start menu stays.
		Engine.Press(Camera.main.WorldToScreenPoint(button.position));
		Engine.Frame();
		Assert.Equal(0.9f, button.localScale.x, 3);
		Engine.Move(new Vector3(540, 1500, 0));
		Engine.Release();
		Engine.Frame();
		Assert.Equal(1f, button.localScale.x, 3);
		Assert.True(Shows("StartMenu"));
		Tap("SettingsButton");
		Assert.Equal(3.30625f, Game.Find("ButtonsOnRight").transform.localPosition.x, 3);
		Assert.Equal(1.90625f, Game.Find("SoundSwitch").transform.position.x, 3);
	}

	[Fact]
	public void TheClockTurnsItsColliderOffAndACallMutesTheGame()
	{
		StartMatch();
		Tap("Clock");
		Assert.False(Game.Find("Clock").GetComponent<BoxCollider>().enabled);
		// The first message to GameManager sets AudioListener.volume to 0, and the second sets it
		// back to 1.
		Game.Send("GameManager", "ugasiKadZove", "");
		Assert.Equal(0, AudioListener.volume);
		Game.Send("GameManager", "upaliKadZavrsi", "");
		Assert.Equal(1, AudioListener.volume);
	}
}
