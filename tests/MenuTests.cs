/*
 * Drives the loading screen, start menu, settings, about, credits, tutorials and the wait for more
 * games through taps, drags, waits, the back key and messages sent as Android replies. Each test
 * reads what reached the screen, PlayerPrefs, Android and the log. Timed cases put
 * TIME_FIFHT_WAS_PLAYED in milliseconds (DateTime ticks divided by 10000) before now, and the game
 * counts the wait down from the 600 the base class puts in TimeToWait.time.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void TheLoadingScreenTakesTheAndroidRepliesThenOpensTheGame()
	{
		// The three replies are sent in this order: the language, then the icon number, then the
		// one that starts the loader bar.
		Game.Send("LoadingScreen", "testiram", "Francuski");
		Game.Send("LoadingScreen", "LocaleShort", "1");
		Game.Send("LoadingScreen", "adMobUcitan", "true");
		Assert.Equal("Francuski", PlayerPrefs.GetString("language"));
		Assert.Equal(1, PlayerPrefs.GetInt("IconID"));
		Assert.Equal("LogoFrench", Sprite("LoadingLogo"));
		Assert.True(Game.Find("LoaderBar").transform.localScale.x > 0);
		// This reply removes the loader bar and leaves the continue button, which opens the start
		// menu already in French.
		Game.Send("LoadingScreen", "ProverioAdmob", "admob");
		Assert.False(Shows("LoaderBar"));
		Tap("LoadingContinue");
		Assert.True(Shows("StartMenu"));
		Assert.Equal("DEUX JOUEURS", Text("TwoPlayers Text"));
		Assert.Equal("LogoFrench", Sprite("Logo"));
	}

	[Fact]
	public void TheFirstRunAsksForTheStartUpAdWhoseContinueLeadsToTheTutorialOnce()
	{
		ToStartMenu();
		Assert.Contains("android: ProveriReklame()", Printed());
		// On the first run the start menu asks Android for ads; a "true" reply puts the startup ad
		// in place of the menu.
		Game.Send("StartMenu", "adMobUcitan", "true");
		Assert.True(Shows("StartupAd"));
		Assert.False(Shows("StartMenu"));
		// Tuta is still unset, so the ad's continue leads to the tutorial, and skipping it stores
		// "fdsf".
		Tap("AdContinue");
		Assert.True(Shows("Tutorial"));
		Tap("TutorialSkip");
		Assert.True(Shows("StartMenu"));
		Assert.Equal("fdsf", PlayerPrefs.GetString("Tuta"));
		Printed();
		// With Tuta now set, the same continue calls the interstitial and closes the ad instead.
		Tap("AdContinue");
		Assert.False(Shows("StartupAd"));
		Assert.Contains("android: CallCommercials(INTERSTITIAL_ON_SHARE)", Printed());
	}

	[Fact]
	public void TheStartMenuSharesShowsMoreAppsAndKeepsTheMusicOff()
	{
		// SOUND1 is the music setting, so the menu music stays silent when the menu opens.
		PlayerPrefs.SetString("SOUND1", "FALSE");
		ToStartMenu();
		Assert.False(Game.Find("MenuMusic").GetComponent<AudioSource>().isPlaying);
		Tap("ShareButton");
		Tap("MoreAppsButton");
		string printed = Printed();
		Assert.Contains("android: share_app(0)", printed);
		Assert.Contains("android: moreApps()", printed);
	}

	[Fact]
	public void WithNoGamesLeftAVideoGivesFiveMore()
	{
		PlayerPrefs.SetInt("LEFTTOPLAY", 0);
		// Set 5000 ms ago: 600 - 5 = 595 seconds are left, so the timer reads 09:55.
		PlayerPrefs.SetString("TIME_FIFHT_WAS_PLAYED", (DateTime.Now.Ticks / 10000 - 5000).ToString());
		ToStartMenu();
		Tap("TwoPlayers");
		Assert.True(Shows("WatchVideo"));
		Game.Back();
		Assert.False(Shows("WatchVideo"));
		// While the wait runs, a second tap on TwoPlayers starts no match.
		Tap("TwoPlayers");
		Assert.False(Shows("GameScreen"));
		Assert.Equal("09:55", Text("WaitTimer"));
		Tap("WatchVideoButton");
		// The video is shown only after the reply to CheckVideoAds, and the reward opens a match
		// at once with 5 games.
		Game.Send("WatchVideo", "VideoAdsChecked", "ima");
		string printed = Printed();
		Assert.Contains("android: CheckVideoAds()", printed);
		Assert.Contains("android: ShowVideoAd()", printed);
		Game.Send("WatchVideo", "VideoWatchReward", "");
		Assert.True(Shows("GameScreen"));
		Assert.False(Shows("WatchVideo"));
		Assert.Equal(5, PlayerPrefs.GetInt("LEFTTOPLAY"));
	}

	[Fact]
	public void TheTenMinuteWaitGivesFiveGamesWhenItRunsOut()
	{
		PlayerPrefs.SetInt("LEFTTOPLAY", 0);
		// 599 seconds are gone and 1 is left, so a wait of 1.2 ends the countdown, closes the
		// overlay and grants 5 games.
		PlayerPrefs.SetString("TIME_FIFHT_WAS_PLAYED", (DateTime.Now.Ticks / 10000 - 599000).ToString());
		ToStartMenu();
		Tap("TwoPlayers");
		Assert.True(Shows("WatchVideo"));
		Game.Wait(1.2f);
		Assert.False(Shows("WatchVideo"));
		Assert.Equal(5, PlayerPrefs.GetInt("LEFTTOPLAY"));
		Tap("TwoPlayers");
		Assert.True(Shows("GameScreen"));
	}

	[Fact]
	public void TheWaitTimerShowsTenSecondsAsTen()
	{
		PlayerPrefs.SetInt("LEFTTOPLAY", 0);
		// 590.5 seconds are gone and 9.5 are left, which the timer shows as 00:10.
		PlayerPrefs.SetString("TIME_FIFHT_WAS_PLAYED", (DateTime.Now.Ticks / 10000 - 590500).ToString());
		ToStartMenu();
		Tap("TwoPlayers");
		Assert.Equal("00:10", Text("WaitTimer"));
	}

	[Fact]
	public void ExitAsksFirstAndYesQuits()
	{
		ToStartMenu();
		// In the start menu the back key asks before quitting.
		Game.Back();
		Assert.True(Shows("ExitGame"));
		Tap("ExitNo");
		Assert.False(Shows("ExitGame"));
		Game.Back();
		Tap("ExitYes");
		// Quitting sets Engine.QuitRequested through Application.Quit, after asking Android for a
		// notification and storing FirstTime.
		Assert.Contains("android: makeNotificationFromUnity(true)", Printed());
		Assert.True(Engine.QuitRequested);
		Assert.Equal("true", PlayerPrefs.GetString("FirstTime"));
	}

	[Fact]
	public void SettingsSwitchesAreKeptAndTheButtonsCallAndroid()
	{
		ToStartMenu();
		Tap("SettingsButton");
		Assert.True(Shows("NotificationsOff"));
		Tap("NotificationsSwitch");
		// MusicLabel toggles the music like its switch: SOUND1 turns FALSE and the menu music
		// stops.
		Tap("MusicLabel");
		Tap("SoundSwitch");
		Tap("LikeUsButton");
		Tap("SettingsMoreApps");
		Tap("RateUsButton");
		Assert.Equal("TRUE", PlayerPrefs.GetString("NOTIFY"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("SOUND1"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("SOUND"));
		Assert.False(Game.Find("MenuMusic").GetComponent<AudioSource>().isPlaying);
		string printed = Printed();
		Assert.Contains("android: LikeGame()", printed);
		Assert.Contains("android: moreApps()", printed);
		Assert.Contains("android: rate_app()", printed);
		Tap("SettingsBack");
		Assert.True(Shows("StartMenu"));
		// Reopening settings shows the switches as they were saved.
		Tap("SettingsButton");
		Assert.True(Shows("NotificationsOn"));
		Assert.True(Shows("MusicOff"));
		Assert.True(Shows("SoundOff"));
		Tap("MusicSwitch");
		// AudioSource.Play prints the sound name only while AudioListener.volume is above 0, so
		// this line shows the music switched back on.
		Assert.Contains("sound: MenuMusic", Printed());
	}

	[Fact]
	public void TheFrenchFlagChangesLabelsLogosTheTutorialAndThePuzzles()
	{
		ToStartMenu();
		Tap("SettingsButton");
		Tap("LanguageButton");
		// The French flag stores icon 1 and relabels the open screen at once.
		Tap("Francuski");
		Assert.Equal("LANGUE", Text("Language Title"));
		Assert.Equal(1, PlayerPrefs.GetInt("IconID"));
		Tap("LanguageBack");
		Assert.Equal("RÉGLAGES", Text("Settings Title"));
		Assert.Equal("FlagFrench", Sprite("Flag"));
		Tap("HowToPlayButton");
		Tap("TutorialButton");
		Assert.Equal("Final", Text("TutorialFinal Text"));
		// The tutorial's loaded XML puts the French clue first under its first two nodes.
		Assert.Equal("Trompe", NewTutorialScript.xmlHolder.ChildNodes[0].ChildNodes[0].ChildNodes[0].InnerText);
		Tap("TutorialSkip");
		Tap("HowToPlayExit");
		Assert.Equal("LogoFrench", Sprite("Logo"));
		PlayerPrefs.SetInt("GATP", 1);
		Tap("TwoPlayers");
		Tap("A1 Left Upper");
		Assert.Equal("Trompe", Text("A1 Clue"));
		// The French column takes the answer in lower case and without accents and shows the
		// accented word.
		Answer("Column A", "elephant");
		Assert.Equal("Éléphant", Text("Column A Text"));
		Assert.Equal("PASSER", Text("PassButton Text"));
	}

	[Fact]
	public void AboutOpensThePolicyTheCreditsLinksAndMail()
	{
		ToStartMenu();
		Tap("AboutButton");
		// Opened from the start menu, About shows no AboutBack button; opened from settings it
		// does, as the last test checks.
		Assert.False(Shows("AboutBack"));
		Tap("MailUsButton");
		Assert.Contains("android: MailUS()", Printed());
		Tap("PrivacyPolicyButton");
		float top = Game.Find("PrivacyText").transform.localPosition.y;
		// A drag of 1 scrolls the policy text up, and after a new opening a drag of 2.05 stops it
		// at 1.2.
		Assert.True(Game.Drag("PrivacyBackground", 1));
		Game.Wait(2);
		Assert.True(Game.Find("PrivacyText").transform.localPosition.y > top);
		Tap("PrivacyBack");
		Tap("PrivacyPolicyButton");
		Assert.True(Game.Drag("PrivacyBackground", 2.05f));
		Game.Wait(2);
		Assert.Equal(1.2f, Game.Find("PrivacyText").transform.localPosition.y, 3);
		Tap("PrivacyBack");
		Tap("CreditsButton");
		Tap("Credit 1");
		Assert.Contains("open url: http://soundbible.com", Printed());
		// Credit 27 cannot be tapped before the list is scrolled.
		Assert.False(Game.Tap("Credit 27"));
		Assert.True(Game.Drag("CreditsBackground", 11));
		Game.Wait(2);
		Assert.True(Game.Drag("CreditsBackground", 0.7f));
		Game.Wait(2);
		// After drags of 11 and then 0.7 the list rests at 7.2, and a drag of 14 brings credit 27
		// within reach.
		Assert.Equal(7.2f, Game.Find("CreditsList").transform.localPosition.y, 3);
		Assert.True(Game.Drag("CreditsBackground", 14));
		Game.Wait(2);
		Tap("Credit 27");
		Assert.Contains("open url: http://freesound.org/people/artist-seven", Printed());
		Tap("CreditsExit");
		Assert.True(Shows("StartMenu"));
		Assert.False(Shows("Credits"));
	}

	[Fact]
	public void HowToPlayLeadsToTheInstructionsAndTheTutorialAndBack()
	{
		ToStartMenu();
		Tap("SettingsButton");
		Tap("HowToPlayButton");
		Tap("InstructionsButton");
		Assert.Equal("Open one clue per turn.", Text("Instruction 1"));
		Tap("InstructionsBack");
		Tap("TutorialButton");
		Assert.True(Shows("Tutorial"));
		// Opened from How to play, the tutorial stores "HowToTuta" and skipping returns to How to
		// play instead of the start menu.
		Assert.Equal("HowToTuta", PlayerPrefs.GetString("Tuta"));
		Tap("TutorialSkip");
		Assert.True(Shows("HowToPlay"));
		Assert.False(Shows("Tutorial"));
	}

	[Fact]
	public void TheFirstRunTutorialLeadsThroughAMatchToTheStartMenu()
	{
		ToStartMenu();
		// A "false" reply skips the startup ad and opens the first-run tutorial straight away.
		Game.Send("StartMenu", "adMobUcitan", "false");
		Assert.True(Shows("Tutorial"));
		Assert.Equal("Tap your name to change it.", Text("Dialog 1 Text"));
		Tap("TutorialPlayerName");
		Game.Type("Ana");
		// Each wait lets the tutorial's next step come up before its part is tapped or answered.
		Game.Wait(1.5f);
		Tap("TutorialA1");
		Assert.Equal("Trunk", Text("TutorialA1 Clue"));
		Game.Wait(2.5f);
		Answer("TutorialColumnA", "elephants");
		Assert.Equal("Elephant", Text("TutorialColumnA Text"));
		Game.Wait(2);
		// The tutorial's final takes "savanna" and shows Africa.
		Answer("TutorialFinal", "savanna");
		Assert.Equal("Africa", Text("TutorialFinal Text"));
		Game.Wait(2.5f);
		Tap("TutorialContinue");
		Game.Wait(3);
		Tap("TutorialContinue");
		Game.Wait(0.5f);
		Tap("TutorialContinue");
		Assert.Equal("You are ready to play!", Text("Dialog 8 Text"));
		Tap("TutorialContinue");
		Assert.True(Shows("StartMenu"));
		Assert.False(Shows("Tutorial"));
		// Finishing the tutorial stores "fdsf" and sends an event to Android.
		Assert.Equal("fdsf", PlayerPrefs.GetString("Tuta"));
		Assert.Contains("android: getFlurryEventFromUnity(7, 0)", Printed());
	}

	[Fact]
	public void AWrongTutorialAnswerIsTriedAgainFromTheMissOverlay()
	{
		ToStartMenu();
		Game.Send("StartMenu", "adMobUcitan", "false");
		// A wrong tutorial answer hides the column behind the miss overlay, and tapping the
		// overlay brings the empty column back.
		Answer("TutorialColumnA", "Mouse");
		Assert.True(Shows("WrongAnswer"));
		Assert.False(Shows("TutorialColumnA"));
		Tap("MissOverlay");
		Assert.False(Shows("WrongAnswer"));
		Assert.True(Shows("TutorialColumnA"));
		Assert.Equal("A", Text("TutorialColumnA Text"));
	}

	[Fact]
	public void TheBackKeyWalksBackThroughTheMenus()
	{
		ToStartMenu();
		Tap("SettingsButton");
		Tap("LanguageButton");
		// Each back press closes the innermost screen and returns to the one that opened it.
		Game.Back();
		Assert.True(Shows("Settings"));
		Tap("HowToPlayButton");
		Tap("InstructionsButton");
		Game.Back();
		Assert.True(Shows("HowToPlay"));
		Game.Back();
		Assert.True(Shows("Settings"));
		Tap("SettingsAbout");
		Tap("CreditsButton");
		Game.Back();
		Assert.True(Shows("About"));
		Game.Back();
		Assert.True(Shows("Settings"));
		Game.Back();
		Assert.True(Shows("StartMenu"));
		Tap("AboutButton");
		Tap("PrivacyPolicyButton");
		// Privacy opened through the start menu's About takes two back presses to reach the menu.
		Game.Back();
		Game.Back();
		Assert.True(Shows("StartMenu"));
		Tap("SettingsButton");
		Tap("SettingsAbout");
		Assert.True(Shows("AboutBack"));
		Assert.False(Shows("AboutExit"));
	}
}
