// Plays the engine's part: builds the game's two scenes in code, the way the Unity engine would
// load them from the scene files that are not here. Every script of src/ sits on the object whose
// showing or hiding its OnEnable and Update expect, with the fields that its jobs read set.
// Screens lie at z 0 and overlays nearer the camera (smaller z); buttons lie just in front of
// their screen. The art is blank named placeholders.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code when the engine asks for them. Register pairs a scene name
/// with its builder. Each builder first empties screens, makes the camera, then builds its screens
/// and fills the scripts' fields. The small helpers build nested objects. Each helper returns the
/// new Transform or TextMesh so that a caller can chain it into a script field. Game reads the
/// screens list: Show prints it, and its tap list rests on the BoxColliders that Tappable adds.
/// </summary>
public static class Scenes
{
	/// <summary>The screens of the scene now loaded, in the order they were built.</summary>
	public static readonly List<GameObject> screens = new List<GameObject>();

	/// <summary>
	/// BuildGame assigns this before its first Localized call, and every localized text of that
	/// scene is added to this one component. BuildLoading makes no localized texts, so nothing
	/// needs this field while only the Loading scene is built.
	/// </summary>
	static Localization localization;

	/// <summary>
	/// Game.Start calls this before it loads "Loading", so both names must be known to the engine
	/// before any scene is loaded.
	/// </summary>
	public static void Register()
	{
		// "Loading" is the name Game.Start loads first; "Asociacije" is built only when a script
		// asks the engine for that name.
		Engine.AddScene("Loading", BuildLoading);
		Engine.AddScene("Asociacije", BuildGame);
	}

	/// <summary>
	/// One blank placeholder sprite per name, kept in the order given, so index i always belongs to
	/// names[i]. The language icons rely on this, because flags[i] is paired with keys[i].
	/// </summary>
	static Sprite[] Sprites(params string[] names)
	{
		Sprite[] sprites = new Sprite[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			sprites[i] = new Sprite(names[i]);
		}
		return sprites;
	}

	/// <summary>
	/// A screen is a root object at (0, 0, z). It starts hidden unless active is true. Smaller z
	/// puts it nearer the camera at z -10, so a tap ray reaches its colliders before those of a
	/// screen behind it. For example, Pause at -2 is met before GameScreen at 0.
	/// </summary>
	static GameObject Screen(string name, float z, bool active = false)
	{
		GameObject go = new GameObject(name);
		go.transform.localPosition = new Vector3(0, 0, z);
		go.SetActive(active);
		// Game.Show walks this list in build order, so base screens print before the overlays
		// built after them.
		screens.Add(go);
		return go;
	}

	/// <summary>
	/// A bare child with no components. It is used for grouping, for text anchors, and for faces
	/// that scripts show or hide.
	/// </summary>
	static Transform Node(string name, Transform parent, float x, float y, float z = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before localPosition, so x, y and z are offsets from the parent. A
		// Tappable at (1.45, 0.4, -0.2) under GameScreen at z 0 ends at world z -0.2.
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go.transform;
	}

	/// <summary>
	/// A node with a SpriteRenderer and no sprite. Only the language flags get a sprite here, which
	/// is assigned after the call.
	/// </summary>
	static Transform Picture(string name, Transform parent, float x, float y, float z = 0)
	{
		Transform t = Node(name, parent, x, y, z);
		t.gameObject.AddComponent<SpriteRenderer>();
		return t;
	}

	/// <summary>
	/// Only objects made here, plus the two warning screens, carry a BoxCollider. Game's Spot and
	/// Show treat only such objects as tap targets. The default z of -0.2 lifts the box just in
	/// front of its parent's plane, so the ray from the camera hits it first.
	/// </summary>
	static Transform Tappable(string name, Transform parent, float x, float y, float w, float h, float z = -0.2f)
	{
		Transform t = Node(name, parent, x, y, z);
		// The collider is w by h world units and 0.1 deep. A Button with the defaults is 2.6 by
		// 0.7.
		t.gameObject.AddComponent<BoxCollider>().size = new Vector3(w, h, 0.1f);
		return t;
	}

	/// <summary>
	/// The text sits 0.01 in front of its parent so it covers the parent's picture. It has no
	/// collider, so a tap there still hits the parent's box.
	/// </summary>
	static TextMesh Text(string name, Transform parent, float x, float y, string text)
	{
		TextMesh mesh = Node(name, parent, x, y, -0.01f).gameObject.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	/// <summary>A text whose string Localization sets from entry index of the language file.</summary>
	static TextMesh Localized(string name, Transform parent, float x, float y, int index)
	{
		TextMesh mesh = Text(name, parent, x, y, "");
		// This uses the static localization field, so it needs BuildGame to have set it first.
		// Entries are appended in build order.
		localization.texts.Add(new Localization.Texts { textTransform = mesh.transform, xmlIndex = index });
		return mesh;
	}

	/// <summary>
	/// A tappable box with a localized label as its child, named name + " Text". The label is an
	/// entry index and not a string. For example, Button("ResumeButton", pause, 0, 1.2f, 22) gives
	/// a 2.6 by 0.7 box whose text comes from entry 22.
	/// </summary>
	static Transform Button(string name, Transform parent, float x, float y, int label, float w = 2.6f, float h = 0.7f)
	{
		Transform t = Tappable(name, parent, x, y, w, h);
		Localized(name + " Text", t, 0, 0, label);
		return t;
	}

	/// <summary>
	/// A 0.6 square button whose sign is a literal and not localized. HOME, II, X and &lt;
	/// therefore read the same in every language.
	/// </summary>
	static Transform Small(string name, Transform parent, float x, float y, string sign)
	{
		Transform t = Tappable(name, parent, x, y, 0.6f, 0.6f);
		Text(name + " Sign", t, 0, 0, sign);
		return t;
	}

	/// <summary>
	/// The camera sits at z -10, behind every screen (z 0 to -4), so all screens lie in front of
	/// it. Game uses Camera.main for every screen-point conversion and ray, so each builder calls
	/// this before anything is tapped.
	/// </summary>
	static void Camera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.transform.localPosition = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
	}

	/// <summary>
	/// Builds one active screen that holds the loading script. The bar, the hidden continue button
	/// and the inactive Loader object are handed to that script, which decides when the button and
	/// the loader show.
	/// </summary>
	static void BuildLoading()
	{
		// Emptied first so the list holds only this scene's screens, as its summary says.
		screens.Clear();
		Camera();
		Transform screen = Screen("LoadingScreen", 0, true).transform;
		LoadingScreenScript loading = screen.gameObject.AddComponent<LoadingScreenScript>();
		loading.logo = Sprites("LogoEnglish", "LogoFrench");
		loading.logoHolder = Picture("LoadingLogo", screen, 0, 2.5f);
		Transform bar = Picture("LoaderBar", screen, -2.2f, -2);
		// An x scale of 0 starts the bar empty. The same transform is handed to loaderBar, tmp and
		// the loader's loader_bar, so all three see one bar.
		bar.localScale = new Vector3(0, 1, 1);
		loading.loaderBar = bar;
		loading.tmp = bar;
		loading.buttonCont = Tappable("LoadingContinue", screen, 0, -2, 2.6f, 0.7f);
		loading.contText = Text("LoadingContinue Text", loading.buttonCont, 0, 0, "CONTINUE");
		// The button starts hidden. Game.Find returns only active objects, so "tap
		// LoadingContinue" reports that nothing is showing until a script activates it.
		loading.buttonCont.gameObject.SetActive(false);
		GameObject loader = Node("Loader", screen, 0, 0).gameObject;
		loader.AddComponent<LoaderForScene>().loader_bar = bar;
		// The Loader object is inactive, so its LoaderForScene runs no OnEnable or Update until
		// loaderForScene is made active.
		loader.SetActive(false);
		loading.loaderForScene = loader;
	}

	/// <summary>
	/// Builds 21 screens, of which only StartMenu starts active. It then gives each script the
	/// shared Transforms it shows, hides or reads. Many scripts hold the same screen or text, so a
	/// change made by one is seen by all. The tutorial is built last through BuildTutorial.
	/// </summary>
	static void BuildGame()
	{
		screens.Clear();
		Camera();
		GameObject manager = new GameObject("GameManager");
		CloseLayouts layouts = manager.AddComponent<CloseLayouts>();
		// Set here, before any Localized call below, so every localized text of this scene is
		// added to this component's texts.
		localization = manager.AddComponent<Localization>();
		localization.StandardFont = new Font("StandardFont");
		localization.thaiFont = new Font("ThaiFont");
		localization.Russian = new Font("RussianFont");
		localization.StandardFontMat = new Material("StandardFontMat");
		localization.ThaiMat = new Material("ThaiMat");
		localization.RussianMat = new Material("RussianMat");
		Statics statics = manager.AddComponent<Statics>();
		new GameObject("Singleton").AddComponent<MyUnitySingleton>();

		// One logo array and one flag array are shared by the start menu, the language picker, the
		// start-up ad and the settings flag.
		Sprite[] logos = Sprites("LogoEnglish", "LogoFrench");
		Sprite[] flags = Sprites("FlagEnglish", "FlagFrench");

		// Sounds, in the order the scripts number them: 0 menu music, 1 game music (on the game
		// screen, as MainScript stops it there), 2 wrong, 3 right, 4 open clue, 5 draw, 6 win,
		// 7 pass, 8 turn change.
		GameObject soundsObject = new GameObject("Sounds");
		// The single PlaySounds is handed to Statics, the menu, the game scripts, the clues,
		// settings and the video screen.
		PlaySounds sounds = soundsObject.AddComponent<PlaySounds>();
		statics.pSounds = sounds;
		GameObject startMenuObject = Screen("StartMenu", 0, true);
		GameObject gameObject = Screen("GameScreen", 0);
		// The null at index 1 is what sends that source onto the GameScreen object. Every other
		// name becomes its own child of "Sounds".
		string[] soundNames = { "MenuMusic", null, "WrongAnswerSound", "RightAnswerSound", "OpenClueSound", "DrawSound", "WinSound", "PassSound", "TurnSound" };
		sounds.sfxSounds = new AudioSource[soundNames.Length];
		// soundNames has nine entries, so sfxSounds indices 0 to 8 match the numbering in the
		// comment above.
		for (int i = 0; i < soundNames.Length; i++)
		{
			sounds.sfxSounds[i] = soundNames[i] == null ? gameObject.AddComponent<AudioSource>()
				: Node(soundNames[i], soundsObject.transform, 0, 0).gameObject.AddComponent<AudioSource>();
		}
		// The menu music plays on awake, as its audio source is set in the scene.
		sounds.sfxSounds[0].Play();

		// From here on, transforms rather than GameObjects are passed around, because the scripts'
		// screen fields take Transforms.
		Transform startMenu = startMenuObject.transform;
		Transform game = gameObject.transform;
		Transform settings = Screen("Settings", 0).transform;
		Transform pause = Screen("Pause", -2).transform;
		Transform end = Screen("EndScreen", -2).transform;
		// The warnings, the rating prompts and LeaveAComment sit at -4, nearest the camera.
		// QuitMatch at -3 lies in front of Pause at -2, so its buttons win the ray when both show.
		// Tutorial at -1 lies in front of the base screens at 0.
		Transform openOne = Screen("OpenAtLeastOne", -4).transform;
		Transform solveOne = Screen("SolveAtLeastOne", -4).transform;
		Transform doYouLike = Screen("DoYouLike", -4).transform;
		Transform watchVideo = Screen("WatchVideo", -2).transform;
		Transform leaveAComment = Screen("LeaveAComment", -4).transform;
		Transform tellUsWhy = Screen("TellUsWhy", -4).transform;
		Transform language = Screen("Language", 0).transform;
		Transform about = Screen("About", 0).transform;
		Transform privacy = Screen("PrivacyPolicy", 0).transform;
		Transform credits = Screen("Credits", 0).transform;
		Transform exitGame = Screen("ExitGame", -2).transform;
		Transform quitMatch = Screen("QuitMatch", -3).transform;
		Transform tutorial = Screen("Tutorial", -1).transform;
		Transform howToPlay = Screen("HowToPlay", 0).transform;
		Transform instructions = Screen("Instructions", 0).transform;
		Transform startupAd = Screen("StartupAd", 0).transform;

		// Every screen except StartupAd goes to CloseLayouts. Its field names differ from the
		// screen names in several places: rematchScreen is EndScreen, finalColumScreen is
		// OpenAtLeastOne, finalScreen is SolveAtLeastOne and quitGamesScreen is QuitMatch.
		layouts.mainScreen = startMenu;
		layouts.gameScreen = game;
		layouts.settingsScreen = settings;
		layouts.pauseScreen = pause;
		layouts.rematchScreen = end;
		layouts.finalColumScreen = openOne;
		layouts.finalScreen = solveOne;
		layouts.doYouLikeThisGameScreen = doYouLike;
		layouts.watchVideoScreen = watchVideo;
		layouts.leaveACommentScreen = leaveAComment;
		layouts.tellUsWhyScreen = tellUsWhy;
		layouts.languageScreen = language;
		layouts.aboutScreen = about;
		layouts.privacyPolicyScreen = privacy;
		layouts.creditsScreen = credits;
		layouts.exitGameScreen = exitGame;
		layouts.quitGamesScreen = quitMatch;
		layouts.tutorialScreen = tutorial;
		layouts.howToPlayExtraScreen = howToPlay;
		layouts.instructionScreen = instructions;

		// START MENU
		StartMenuScript menu = startMenuObject.AddComponent<StartMenuScript>();
		// The start menu's logo holder is also given to the language picker, so both write to the
		// same picture.
		Transform startLogo = Picture("Logo", startMenu, 0, 3.2f);
		menu.logo = logos;
		menu.logoHolder = startLogo;
		menu.startMenu = startMenu;
		// A 3 by 0.8 button with label entry 0. Its click animation script gets the button's own
		// transform.
		menu.player2 = Button("TwoPlayers", startMenu, 0, 0.5f, 0, 3f, 0.8f);
		menu.player2.gameObject.AddComponent<AnimateButtonClicks>().objectForClick = menu.player2;
		// The icon row lies at y -3. Its four buttons are all built at the row's origin and handed
		// to MakeIconsNiceForAll in the order settings, share, more apps, about.
		Transform iconRow = Node("IconRow", startMenu, 0, -3);
		MakeIconsNiceForAll row = iconRow.gameObject.AddComponent<MakeIconsNiceForAll>();
		menu.settingsMenuButton = Button("SettingsButton", iconRow, 0, 0, 1, 1, 1);
		menu.shareButton = Button("ShareButton", iconRow, 0, 0, 2, 1, 1);
		menu.moreAppsButton = Button("MoreAppsButton", iconRow, 0, 0, 3, 1, 1);
		menu.aboutButton = Button("AboutButton", iconRow, 0, 0, 4, 1, 1);
		row.iconsRow = new[] { menu.settingsMenuButton, menu.shareButton, menu.moreAppsButton, menu.aboutButton };
		// Two alignment nodes, both at the menu's origin; only the right one sets alignLeft to
		// false.
		Node("LeftEdge", startMenu, 0, 0).gameObject.AddComponent<AlingmentScript>();
		Node("RightEdge", startMenu, 0, 0).gameObject.AddComponent<AlingmentScript>().alignLeft = false;
		menu.settingsMenuLayout = settings;
		menu.watchVideoLayout = watchVideo;
		menu.aboutScreen = about;
		menu.gameScreen = game;
		// The admob field receives the StartupAd screen.
		menu.admob = startupAd;
		menu.pSounds = sounds;
		menu.tuorialScreen = tutorial;

		// GAME SCREEN
		MainScript main = gameObject.AddComponent<MainScript>();
		FinalAnswersEditText answers = gameObject.AddComponent<FinalAnswersEditText>();
		main.pSounds = answers.pSounds = sounds;
		main.startMenuLayout = startMenu;
		main.settingsMenyLayout = settings;
		main.gameScreen = game;
		main.tutorialScreen = tutorial;
		main.endgameMultiplayerScreen = end;
		// tellUsWhyLayout receives the DoYouLike screen, not TellUsWhy.
		main.tellUsWhyLayout = doYouLike;
		main.watchVideoLayout = watchVideo;
		// The top bar at y 4.55 holds HOME on the left, II on the right and TIME in the middle;
		// all three are 0.6 square tappables.
		Transform home = Small("HomeButton", game, -2.3f, 4.55f, "HOME");
		Transform pauseButton = Small("PauseButton", game, 2.3f, 4.55f, "II");
		pauseButton.gameObject.AddComponent<AnimateButtonClicksQuickFix2>().objectForClick = pauseButton;
		Transform clock = Small("Clock", game, 0, 4.55f, "TIME");
		game.gameObject.AddComponent<CountDownTimer>().test = clock;
		// Each name box carries its TextMesh on the same object as its collider, so a tap on the
		// name hits the object whose text ChangePlayerName and MainScript change.
		Transform name1 = Tappable("Player1Name", game, -1.5f, 3.95f, 2, 0.5f);
		Transform name2 = Tappable("Player2Name", game, 1.5f, 3.95f, 2, 0.5f);
		main.p1Text = name1.gameObject.AddComponent<TextMesh>();
		main.p2Text = name2.gameObject.AddComponent<TextMesh>();
		// Both "is playing" labels use entry 11 and start hidden.
		main.player1IsPlaying = answers.player1IsPlaying = Localized("Player1Playing", game, -1.5f, 4.35f, 11).transform;
		main.player2IsPlaying = answers.player2IsPlaying = Localized("Player2Playing", game, 1.5f, 4.35f, 11).transform;
		main.player1IsPlaying.gameObject.SetActive(false);
		main.player2IsPlaying.gameObject.SetActive(false);
		// timer and timer1 are one TextMesh, as are score and score1, so writes through either
		// name change the same text. They start at "25" and "0".
		main.timer1 = main.timer = Text("Player1Time", game, -2.2f, 3.45f, "25");
		main.score1 = main.score = Text("Player1Score", game, -0.9f, 3.45f, "0");
		main.score2 = Text("Player2Score", game, 0.9f, 3.45f, "0");
		main.timer2 = Text("Player2Time", game, 2.2f, 3.45f, "25");
		// Three try marks per player, at x -2.2, -1.8 and -1.4 mirrored to the right. The objects
		// are named Try1 to Try3, while the fields are g1, g2 and r1.
		main.p1g1 = answers.p1g1 = Text("Player1Try1", game, -2.2f, 3.0f, "o").transform;
		main.p1g2 = answers.p1g2 = Text("Player1Try2", game, -1.8f, 3.0f, "o").transform;
		main.p1r1 = answers.p1r1 = Text("Player1Try3", game, -1.4f, 3.0f, "o").transform;
		main.p2g1 = answers.p2g1 = Text("Player2Try1", game, 2.2f, 3.0f, "o").transform;
		main.p2g2 = answers.p2g2 = Text("Player2Try2", game, 1.8f, 3.0f, "o").transform;
		main.p2r1 = answers.p2r1 = Text("Player2Try3", game, 1.4f, 3.0f, "o").transform;
		ChangePlayerName names = game.gameObject.AddComponent<ChangePlayerName>();
		names.changePlayer1Text = name1;
		names.changePlayer2Text = name2;
		names.p1Text = main.p1Text;
		names.p2Text = main.p2Text;

		// The sixteen clues: child 0 the closed face, child 1 the open face with the clue's text.
		Transform[] fields = new Transform[16];
		string[] columns = { "Left Upper", "Right Upper", "Left Lower", "Right Lower" };
		for (int i = 0; i < 16; i++)
		{
			// Four fields per column, with i / 4 picking the letter and i % 4 + 1 the number. For
			// example, i = 9 gives 'C' and 2, so the label is "C2" and the object is named "C2
			// Left Lower".
			string label = (char)('A' + i / 4) + ((i % 4) + 1).ToString();
			// Columns A and B (i < 8) run down from 2.45 to 0.95, and C and D run from -1.4 to
			// -2.9, in steps of 0.5. For i = 9 this gives -1.4 - 0.5 * 1 = -1.9.
			float y = i < 8 ? 2.45f - 0.5f * (i % 4) : -1.4f - 0.5f * (i % 4);
			// Even columns (A, C) lie at x -1.45 and odd ones (B, D) at 1.45. For i = 9, column 2
			// is even, so x is -1.45.
			Transform field = Tappable(label + " " + columns[i / 4], game, i / 4 % 2 == 0 ? -1.45f : 1.45f, y, 1.3f, 0.42f);
			Transform closed = Node(label + " Closed", field, 0, 0);
			Text(label + " Label", closed, 0, 0, label);
			Transform open = Node(label + " Open", field, 0, 0);
			Text(label + " Clue", open, 0, 0, "");
			// Only the closed face shows at first. Click receives both faces, plus the field
			// itself twice, as dugmel and field.
			open.gameObject.SetActive(false);
			Click click = field.gameObject.AddComponent<Click>();
			click.dugmel = click.field = field;
			click.obj1 = closed.gameObject;
			click.obj2 = open.gameObject;
			click.pSounds = sounds;
			fields[i] = field;
		}
		// fields[0..3] are A1 to A4, 4 to 7 are B, 8 to 11 are C and 12 to 15 are D, matching
		// upperLeft, upperRight, lowerLeft and lowerRight.
		main.upperLeft1 = fields[0];
		main.upperLeft2 = fields[1];
		main.upperLeft3 = fields[2];
		main.upperLeft4 = fields[3];
		main.upperRight1 = fields[4];
		main.upperRight2 = fields[5];
		main.upperRight3 = fields[6];
		main.upperRight4 = fields[7];
		main.lowerLeft1 = fields[8];
		main.lowerLeft2 = fields[9];
		main.lowerLeft3 = fields[10];
		main.lowerLeft4 = fields[11];
		main.lowerRight1 = fields[12];
		main.lowerRight2 = fields[13];
		main.lowerRight3 = fields[14];
		main.lowerRight4 = fields[15];
		// The column answers A-D and the final solution, each with its text as child 0.
		answers.dugmici = new[]
		{
			Tappable("Column A", game, -1.45f, 0.4f, 1.3f, 0.42f),
			Tappable("Column B", game, 1.45f, 0.4f, 1.3f, 0.42f),
			Tappable("Column C", game, -1.45f, -0.9f, 1.3f, 0.42f),
			Tappable("Column D", game, 1.45f, -0.9f, 1.3f, 0.42f),
			Tappable("Final Solution", game, 0, -0.25f, 2.2f, 0.5f)
		};
		// tekst[i] uses entry 6 + i, so Column A reads entry 6 and "Final Solution Text" reads
		// entry 10. The order of dugmici therefore fixes the entries.
		answers.tekst = new TextMesh[5];
		for (int i = 0; i < 5; i++)
		{
			answers.tekst[i] = Localized(answers.dugmici[i].name + " Text", answers.dugmici[i], 0, 0, 6 + i);
		}
		main.finalUpperLeft = answers.dugmici[0];
		main.finalUpperRight = answers.dugmici[1];
		main.finalLowerLeft = answers.dugmici[2];
		main.finalLowerRight = answers.dugmici[3];
		// finalAllFinal and finalAllFinalPrejebotina are the same Final Solution box.
		main.finalAllFinal = answers.finalAllFinalPrejebotina = answers.dugmici[4];
		// The pass button sits at the bottom, 1.6 by 0.6, with label entry 5.
		main.passButton = Button("PassButton", game, 0, -4.2f, 5, 1.6f, 0.6f);
		// sound receives the Sounds root, not a single source.
		answers.sound = soundsObject.transform;
		answers.openAtLeastOne = openOne;
		answers.finishAtLeastOne = solveOne;
		// PauseScript receives the pause screen twice: as a Transform and, through something, as
		// its GameObject.
		PauseScript pauseScript = game.gameObject.AddComponent<PauseScript>();
		pauseScript.pauseButton = pauseButton;
		pauseScript.pauseScreen = pause;
		pauseScript.something = pause.gameObject;
		AskBeforeHomeScript askHome = game.gameObject.AddComponent<AskBeforeHomeScript>();
		askHome.homeButton = home;
		askHome.quitMatchScreen = quitMatch;
		askHome.pauseScreen = pause;
		// The two warnings close on a tap on themselves.
		openOne.gameObject.AddComponent<BoxCollider>().size = new Vector3(5, 1.6f, 0.1f);
		Localized("OpenAtLeastOne Text", openOne, 0, 0, 25);
		solveOne.gameObject.AddComponent<BoxCollider>().size = new Vector3(5, 1.6f, 0.1f);
		Localized("SolveAtLeastOne Text", solveOne, 0, 0, 26);
		// RemoveWarningQuad sits on the game screen and receives both warnings.
		RemoveWarningQuad warnings = game.gameObject.AddComponent<RemoveWarningQuad>();
		warnings.quadForMove = openOne;
		warnings.quadForMove1 = solveOne;

		// PAUSE
		Localized("Pause Title", pause, 0, 2.5f, 21);
		PauseExitScript pauseExit = pause.gameObject.AddComponent<PauseExitScript>();
		pauseExit.pauseScreen = pause;
		pauseExit.resumeButton = Button("ResumeButton", pause, 0, 1.2f, 22);
		pauseExit.exitButton = Small("PauseExit", pause, 2.2f, 3.4f, "X");
		SettingsFromPause fromPause = pause.gameObject.AddComponent<SettingsFromPause>();
		// The pause menu's settings button reuses entry 1, as do the start menu's SettingsButton
		// and the Settings title.
		fromPause.settings = Button("PauseSettings", pause, 0, 0.2f, 1);
		fromPause.settingsMenu = settings;
		fromPause.pauseMenu = pause;
		fromPause.gameScreen = game;
		NewGame newGame = pause.gameObject.AddComponent<NewGame>();
		newGame.newGameButton = Button("NewGameButton", pause, 0, -0.8f, 23);
		newGame.player1 = main.p1Text;
		newGame.player2 = main.p2Text;

		// QUIT MATCH
		Localized("QuitMatch Text", quitMatch, 0, 1.5f, 44);
		HomeExitScript homeExit = quitMatch.gameObject.AddComponent<HomeExitScript>();
		homeExit.cancelButton = Button("QuitCancel", quitMatch, 1.2f, 0.3f, 46, 2);
		homeExit.quitMatchScreen = quitMatch;
		homeExit.pauseScreen = pause;
		HomeButtonScript homeButton = quitMatch.gameObject.AddComponent<HomeButtonScript>();
		homeButton.homeButton = Button("QuitHome", quitMatch, -1.2f, 0.3f, 45, 2);
		homeButton.player1 = main.p1Text;
		homeButton.player2 = main.p2Text;

		// END OF THE MATCH
		main.whoWon = Text("WhoWon", end, 0, 1, "");
		// The winner text gets the "Front" layer with sorting order 10, so it draws over the end
		// screen's other renderers.
		TextLayer front = main.whoWon.gameObject.AddComponent<TextLayer>();
		front.NazivLayera = "Front";
		front.sortingOrder = 10;
		RematchMultiplayer rematch = end.gameObject.AddComponent<RematchMultiplayer>();
		rematch.endgameScreen = end;
		rematch.startMenu = startMenu;
		// The rematch button is 2.4 wide with entry 24 and its own click animation script. Its X
		// exit sits at the screen's top right.
		rematch.rematchButton = Button("RematchButton", end, 0, -0.2f, 24, 2.4f);
		rematch.rematchButton.gameObject.AddComponent<AnimateButtonClicksQuickFix>().objectForClick = rematch.rematchButton;
		rematch.exitRematch = Small("EndExit", end, 2.2f, 1.8f, "X");
		rematch.player1 = main.p1Text;
		rematch.player2 = main.p2Text;

		// RATING PROMPTS
		Localized("DoYouLike Text", doYouLike, 0, 1.5f, 27);
		// LikeYes (entry 28) and LikeNo (entry 29) are wired with yesQuad as TellUsWhy and noQuad
		// as LeaveAComment.
		DoULikeThisGame like = doYouLike.gameObject.AddComponent<DoULikeThisGame>();
		like.doYouLikeThisGameLayout = doYouLike;
		like._yes = Button("LikeYes", doYouLike, -1.2f, 0.3f, 28, 2);
		like._no = Button("LikeNo", doYouLike, 1.2f, 0.3f, 29, 2);
		like.exitButton = Small("DoYouLikeExit", doYouLike, 2.2f, 2.3f, "X");
		like.yesQuad = tellUsWhy;
		like.noQuad = leaveAComment;
		Localized("TellUsWhy Text", tellUsWhy, 0, 1.5f, 30);
		TellUsWhy why = tellUsWhy.gameObject.AddComponent<TellUsWhy>();
		why.tellUsWhyScreen = tellUsWhy;
		why.emailButton = Button("EmailButton", tellUsWhy, 0, 0.3f, 31);
		why.exitButton = Small("TellUsWhyExit", tellUsWhy, 2.2f, 2.3f, "X");
		Localized("LeaveAComment Text", leaveAComment, 0, 1.5f, 32);
		LeaveAComment comment = leaveAComment.gameObject.AddComponent<LeaveAComment>();
		comment.leaveAComment = leaveAComment;
		comment.rateButton = Button("RateButton", leaveAComment, 0, 0.3f, 33);
		comment.exitButton = Small("LeaveACommentExit", leaveAComment, 2.2f, 2.3f, "X");

		// OUT OF GAMES: watch a video or wait ten minutes
		Localized("NoGamesLeft Text", watchVideo, 0, 2.5f, 34);
		// The video button is 4.4 by 0.8 with entry 35. The wait timer starts empty for TimeToWait
		// to fill.
		PlayVideoScript video = watchVideo.gameObject.AddComponent<PlayVideoScript>();
		video.watchVideoButton = Button("WatchVideoButton", watchVideo, 0, 1, 35, 4.4f, 0.8f);
		video.watchVideoScreen = watchVideo;
		video.startMenu = startMenu;
		video.gameScreen = game;
		video.pSounds = sounds;
		Localized("Wait Text", watchVideo, 0, -0.3f, 36);
		TimeToWait wait = watchVideo.gameObject.AddComponent<TimeToWait>();
		wait.timer = Text("WaitTimer", watchVideo, 0, -1, "").transform;
		wait.tmerLayout = watchVideo;
		wait.exitButton = Small("WatchVideoExit", watchVideo, 2.2f, 3.4f, "X");

		// EXIT GAME
		Localized("ExitGame Text", exitGame, 0, 1.5f, 43);
		ExitGameScript exit = exitGame.gameObject.AddComponent<ExitGameScript>();
		// Entries 28 and 29 are reused here for the exit yes and no buttons.
		exit.yes = Button("ExitYes", exitGame, -1.2f, 0.3f, 28, 2);
		exit.no = Button("ExitNo", exitGame, 1.2f, 0.3f, 29, 2);
		exit.exitGameScreen = exitGame;

		// SETTINGS: panels that ScaleSettings fits to the screen hold the labels, icons and switches.
		Localized("Settings Title", settings, 0, 4.3f, 1);
		SettingsMenuScript settingsMenu = settings.gameObject.AddComponent<SettingsMenuScript>();
		settingsMenu.backButton = Small("SettingsBack", settings, -2.2f, 4.5f, "<");
		// The back button is scaled to 0.6, which makes its 0.6 box 0.36 wide on screen; only this
		// back button is scaled.
		settingsMenu.backButton.localScale = new Vector3(0.6f, 0.6f, 1);
		settingsMenu.backButton.gameObject.AddComponent<AnimateBackButtonClicks>().objectForClick = settingsMenu.backButton;
		ScaleSettings scale = settings.gameObject.AddComponent<ScaleSettings>();
		scale.leftDarkSide = Picture("LeftDarkSide", settings, 0, 0);
		scale.rightDarkSide = Picture("RightDarkSide", settings, 0, 0);
		scale.middleDarkSide = Picture("MiddleDarkSide", settings, 0, 0);
		scale.leftLightSide = Picture("LeftLightSide", settings, 0, 0);
		scale.rightLightSide = Picture("RightLightSide", settings, 0, 0);
		scale.middleLightSideTop = Picture("MiddleLightSideTop", settings, 0, 0);
		scale.middleLightSideMiddle = Picture("MiddleLightSideMiddle", settings, 0, 0);
		scale.middleLightSideBottom = Picture("MiddleLightSideBottom", settings, 0, 0);
		// The three panels start at the settings origin, so the x values below are offsets within
		// them.
		scale.buttonsOnRight = Node("ButtonsOnRight", settings, 0, 0);
		scale.iconsOnLeft = Node("IconsOnLeft", settings, 0, 0);
		scale.textsOnLeft = Node("TextsOnLeft", settings, 0, 0);
		string[] switchNames = { "Notifications", "Music", "Sound" };
		Transform[] switches = new Transform[3];
		Transform[] icons = new Transform[3];
		Transform[] labels = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			// Rows step down by 0.8: Notifications at 3.2, Music at 2.4, Sound at 1.6. For i = 1
			// the label uses entry 13, the icon sits at x 1 and the switch at x -1.4.
			float y = 3.2f - 0.8f * i;
			labels[i] = Button(switchNames[i] + "Label", scale.textsOnLeft, 2.4f, y, 12 + i, 2);
			icons[i] = Picture(switchNames[i] + "Icon", scale.iconsOnLeft, 1, y);
			switches[i] = Tappable(switchNames[i] + "Switch", scale.buttonsOnRight, -1.4f, y, 1, 0.6f);
			// Notifications show child 0 while off; music and sound show child 0 while on.
			Localized(switchNames[i] + (i == 0 ? "Off" : "On"), switches[i], 0, 0, i == 0 ? 20 : 19);
			// Built in this order, child 0 of Notifications is its Off text and child 1 its On
			// text. Music and Sound get On first. Entry 19 goes to every On text and 20 to every
			// Off text.
			Localized(switchNames[i] + (i == 0 ? "On" : "Off"), switches[i], 0, 0, i == 0 ? 19 : 20);
		}
		// The icons get one, two and three child pictures: Notifications, Music and Sound.
		Picture("NotificationsMuted", icons[0], 0, 0);
		Picture("MusicNote", icons[1], 0, 0);
		Picture("MusicMuted", icons[1], 0, 0);
		Picture("SoundSpeaker", icons[2], 0, 0);
		Picture("SoundWaves", icons[2], 0, 0);
		Picture("SoundMuted", icons[2], 0, 0);
		// Each switch is assigned to two fields, for example notification and notOnOF, which refer
		// to one transform.
		settingsMenu.notification = settingsMenu.notOnOF = switches[0];
		settingsMenu.music = settingsMenu.musOnOF = switches[1];
		settingsMenu.sound = settingsMenu.soundOnOF = switches[2];
		settingsMenu.button1 = labels[0];
		settingsMenu.button2 = labels[1];
		settingsMenu.button3 = labels[2];
		settingsMenu.notOnOFIcon = icons[0];
		settingsMenu.musOnOFIcon = icons[1];
		settingsMenu.soundOnOFIcon = icons[2];
		// The language button and the Language title both use entry 15. The flag beside it gets
		// the same flags array as the picker.
		settingsMenu.language = Button("LanguageButton", settings, -0.4f, 0.6f, 15);
		settingsMenu.flagHolder = Picture("Flag", settings, 1.8f, 0.6f);
		settingsMenu.sprites = flags;
		settingsMenu.howToPlay = Button("HowToPlayButton", settings, 0, -0.3f, 16);
		settingsMenu.about = Button("SettingsAbout", settings, 0, -1.2f, 4);
		settingsMenu.facebook = Button("LikeUsButton", settings, -1.9f, -2.4f, 17, 1.6f);
		settingsMenu.moreApps = Button("SettingsMoreApps", settings, 0, -2.4f, 3, 1.6f);
		settingsMenu.rateApp = Button("RateUsButton", settings, 1.9f, -2.4f, 18, 1.6f);
		settingsMenu.startMenuLayout = startMenu;
		settingsMenu.settingsMenuLayout = settings;
		settingsMenu.pauseMenu = pause;
		settingsMenu.languageScreen = language;
		settingsMenu.aboutScreen = about;
		settingsMenu.gameScreen = game;
		settingsMenu.tutorialScreen = tutorial;
		settingsMenu.howToPlayExtraScreen = howToPlay;
		settingsMenu.pSounds = sounds;

		// LANGUAGE: one icon a language whose data ships, in IconID order, named by its key;
		// child 0 the flag, child 1 its frame.
		Localized("Language Title", language, 0, 4.3f, 15);
		MakeIconsNice picker = language.gameObject.AddComponent<MakeIconsNice>();
		picker.languageScreen = language;
		picker.settingsScreen = settings;
		picker.startMenuLayout = startMenu;
		picker.pauseMenu = pause;
		picker.gameScreen = game;
		picker.backButton = Small("LanguageBack", language, -2.2f, 4.5f, "<");
		picker.exitButton = Small("LanguageExit", language, 2.2f, 4.5f, "X");
		// keys, shown and flags must stay in the same order, since index i joins a name, its label
		// and flags[i]. The x choice covers two entries; with more keys, every key after the first
		// would land at x 1.2.
		string[] keys = { "Engleski", "Francuski" };
		string[] shown = { "ENGLISH", "FRANÇAIS" };
		picker.languageIcon = new Transform[keys.Length];
		for (int i = 0; i < keys.Length; i++)
		{
			// Each icon is a 1.6 by 1.2 tappable named by its key. Its children are built in the
			// order flag, frame, name, which gives the child indices the comment above relies on.
			Transform icon = Tappable(keys[i], language, i == 0 ? -1.2f : 1.2f, 2, 1.6f, 1.2f);
			Picture(keys[i] + "Flag", icon, 0, 0).GetComponent<SpriteRenderer>().sprite = flags[i];
			Picture(keys[i] + "Frame", icon, 0, 0);
			Text(keys[i] + "Name", icon, 0, -0.8f, shown[i]);
			picker.languageIcon[i] = icon;
		}
		picker.logo = logos;
		picker.logoHolder = startLogo;
		// Arabic labels, shaped by the ArabicSupport scripts.
		language.gameObject.AddComponent<FixArabicForLanguageScreen>().arabic = Text("LanguageArabic", language, 0, 3.6f, "اللغة").transform;
		// This text starts empty. Its string is held only by the component added to it.
		Fix3dTextCS chooseArabic = Text("ChooseLanguageArabic", language, 0, 0.3f, "").gameObject.AddComponent<Fix3dTextCS>();
		chooseArabic.text = "اختر لغتك";
		// These two GUIText nodes get no text here, only a component holding a string. Game.Show
		// reads GUIText as well as TextMesh, so they show up once their text is set.
		GameObject guiText = Node("ArabicGuiText", language, 0, -1).gameObject;
		guiText.AddComponent<GUIText>();
		guiText.AddComponent<FixGUITextCS>().text = "مرحبا بكم في اللعبة";
		GameObject example = Node("ArabicExample", language, 0, -2.5f).gameObject;
		example.AddComponent<GUIText>();
		example.AddComponent<SetArabicTextExample>().text = "العربية";

		// ABOUT, PRIVACY POLICY, CREDITS
		Localized("About Title", about, 0, 4.3f, 4);
		AboutScript aboutScript = about.gameObject.AddComponent<AboutScript>();
		// About's back and exit buttons are also the CloseLayouts backButton and exitBut. The exit
		// starts hidden, while the back button shows.
		aboutScript.backButton = layouts.backButton = Small("AboutBack", about, -2.2f, 4.5f, "<");
		aboutScript.exitButton = layouts.exitBut = Small("AboutExit", about, 2.2f, 4.5f, "X");
		aboutScript.exitButton.gameObject.SetActive(false);
		// The About text uses entry 40 and its buttons use 37, 38 and 39. The Privacy Policy and
		// Credits titles reuse 37 and 38.
		Localized("About Text", about, 0, 2.5f, 40);
		aboutScript.privacyPolicy = Button("PrivacyPolicyButton", about, 0, 1, 37);
		aboutScript.credits = Button("CreditsButton", about, 0, 0, 38);
		aboutScript.mailUs = Button("MailUsButton", about, 0, -1, 39);
		aboutScript.aboutScreen = about;
		aboutScript.settingsScreen = settings;
		aboutScript.startMenuLayout = startMenu;
		aboutScript.pauseMenu = pause;
		aboutScript.privacyPolicyScreen = privacy;
		aboutScript.creditsScreen = credits;
		aboutScript.gameScreen = game;

		Localized("PrivacyPolicy Title", privacy, 0, 4.3f, 37);
		ScrollAbout privacyButtons = privacy.gameObject.AddComponent<ScrollAbout>();
		privacyButtons.backButton = Small("PrivacyBack", privacy, -2.2f, 4.5f, "<");
		privacyButtons.exitButton = Small("PrivacyExit", privacy, 2.2f, 4.5f, "X");
		privacyButtons.startMenuScreen = startMenu;
		privacyButtons.policyPrivacyScreen = privacy;
		privacyButtons.aboutScreen = about;
		privacyButtons.pauseMenu = pause;
		privacyButtons.gameScreen = game;
		SliderClicker1 privacyList = privacy.gameObject.AddComponent<SliderClicker1>();
		// The background box is 5.6 by 8 and flush with the screen at z 0, so the back and exit
		// buttons at -0.2 still win the ray. The moving text node sits at -0.1.
		privacyList.pozadina_za_kliktanje = Tappable("PrivacyBackground", privacy, 0, -0.5f, 5.6f, 8, 0);
		privacyList.objekat_koji_se_pomera = privacyList.parent_od_dugmica = Node("PrivacyText", privacy, 0, 0, -0.1f);
		privacyList.granica_ = 1.2f;
		for (int i = 0; i < 4; i++)
		{
			// Lines sit at granica_ + 2.2 - 0.8i, which is 3.4, 2.6, 1.8 and 1.0 with granica_
			// 1.2. They use entries 64 to 67.
			Localized("Privacy Line " + (i + 1), privacyList.objekat_koji_se_pomera, 0, privacyList.granica_ + 2.2f - 0.8f * i, 64 + i);
		}

		Localized("Credits Title", credits, 0, 4.3f, 38);
		CreditsScroll creditsButtons = credits.gameObject.AddComponent<CreditsScroll>();
		creditsButtons.backButton = Small("CreditsBack", credits, -2.2f, 4.5f, "<");
		creditsButtons.exitButton = Small("CreditsExit", credits, 2.2f, 4.5f, "X");
		creditsButtons.startMenuScreen = startMenu;
		// The field policyPrivacyScreen receives the Credits screen here.
		creditsButtons.policyPrivacyScreen = credits;
		creditsButtons.aboutScreen = about;
		creditsButtons.pauseMenu = pause;
		creditsButtons.gameScreen = game;
		SliderClicker2 creditsList = credits.gameObject.AddComponent<SliderClicker2>();
		creditsList.pozadina_za_kliktanje = Tappable("CreditsBackground", credits, 0, -0.5f, 5.6f, 8, 0);
		creditsList.objekat_koji_se_pomera = creditsList.parent_od_dugmica = Node("CreditsList", credits, 0, 0, -0.1f);
		// The credit lines are laid out at granica_ + 3 - 0.8i: with 7.2 the first is at 10.2 and
		// the 27th at -10.6. Game's Spot and Show skip lines outside the camera's view.
		creditsList.granica_ = 7.2f;
		// The credited sources, in the order of the links OpenCreditsLinks opens.
		string[] sources = { "Sounds: SoundBible", "Sound: artist-one", "Sound: artist-two", "Sound: artist-three",
			"Sound: artist-four", "Music: composer-one", "Sound: artist-five", "Balls: Freepik", "Clouds: Freepik",
			"Crown: Freepik", "Icon: Freepik", "Icon: Freepik", "Icon: designer-one", "Icon: Freepik", "Icon: Freepik",
			"Icon: designer-two", "Icon: Freepik", "Icon: Freepik", "Icon: Freepik", "Icon: Freepik", "Icon: Freepik",
			"Icon: Freepik", "Icon: designer-three", "Icon: Freepik", "Music: music studio", "Sound: artist-six", "Sound: artist-seven" };
		OpenCreditsLinks links = credits.gameObject.AddComponent<OpenCreditsLinks>();
		// texts[i] is the tappable for sources[i], so reordering sources changes which entry each
		// index names.
		links.texts = new Transform[sources.Length];
		for (int i = 0; i < sources.Length; i++)
		{
			// The credit boxes lie at z -0.1 under the moving node, in front of the background at
			// 0, so a tap on a line hits the line and not the background.
			links.texts[i] = Tappable("Credit " + (i + 1), creditsList.objekat_koji_se_pomera, 0, creditsList.granica_ + 3 - 0.8f * i, 5, 0.6f, 0);
			Text("Credit " + (i + 1) + " Text", links.texts[i], 0, 0, sources[i]);
		}

		// HOW TO PLAY AND INSTRUCTIONS
		Localized("HowToPlay Title", howToPlay, 0, 4.3f, 16);
		HowToPlayExtra howTo = howToPlay.gameObject.AddComponent<HowToPlayExtra>();
		howTo.backButton = Small("HowToPlayBack", howToPlay, -2.2f, 4.5f, "<");
		howTo.exitButton = Small("HowToPlayExit", howToPlay, 2.2f, 4.5f, "X");
		// The tutorial button uses entry 41 and the instructions button 42, the same entry as the
		// Instructions title.
		howTo.tutorial = Button("TutorialButton", howToPlay, 0, 1.5f, 41);
		howTo.instructionsButton = Button("InstructionsButton", howToPlay, 0, 0.3f, 42);
		howTo.settingsScreen = settings;
		howTo.startMenuLayout = startMenu;
		howTo.howToPlayExtraScreen = howToPlay;
		howTo.gameScreen = game;
		howTo.tutorialScreen = tutorial;
		howTo.instructionScreen = instructions;
		howTo.pauseMenu = pause;
		Localized("Instructions Title", instructions, 0, 4.3f, 42);
		InstructionScript instructionScript = instructions.gameObject.AddComponent<InstructionScript>();
		instructionScript.backButton = Small("InstructionsBack", instructions, -2.2f, 4.5f, "<");
		instructionScript.exitButton = Small("InstructionsExit", instructions, 2.2f, 4.5f, "X");
		instructionScript.instructionScreen = instructions;
		instructionScript.howToSetScreen = howToPlay;
		instructionScript.startMenuScreen = startMenu;
		for (int i = 0; i < 4; i++)
		{
			// Instruction texts use entries 60 to 63 at y 3, 2.2, 1.4 and 0.6.
			Localized("Instruction " + (i + 1), instructions, 0, 3 - 0.8f * i, 60 + i);
		}

		// START-UP AD
		ShowAdMobCommertial ad = startupAd.gameObject.AddComponent<ShowAdMobCommertial>();
		ad.logo = logos;
		ad.logoHolder = Picture("AdLogo", startupAd, 0, 2.5f);
		// The ad's continue button uses entry 48, the same as the tutorial's CONTINUE text. The
		// ad's gameScreen field receives StartMenu.
		ad.contButton = Button("AdContinue", startupAd, 0, -2, 48);
		ad.gameScreen = startMenu;
		ad.admobScreen = startupAd;
		ad.tuorialScreen = tutorial;

		// Built last, after every screen exists, and while localization is still set for its
		// localized texts.
		BuildTutorial(tutorial, startMenu, game, howToPlay);
	}

	/// <summary>
	/// The guided match: a copy of the board whose hand and dialogs lead through renaming, a clue,
	/// column A and the final solution. The hand's thresholds are world heights, so the screen
	/// lies at the origin.
	/// </summary>
	static void BuildTutorial(Transform tutorial, Transform startMenu, Transform game, Transform howToPlay)
	{
		// The tutorial's screen and layout fields are filled first. The instructinsScreen field
		// receives HowToPlay, not the Instructions screen.
		NewTutorialScript tuta = tutorial.gameObject.AddComponent<NewTutorialScript>();
		tuta.tutorialScreen = tutorial;
		tuta.startMenuLayout = startMenu;
		tuta.gameScreen = game;
		tuta.instructinsScreen = howToPlay;
		tuta.blurz = new Transform[7];
		for (int i = 0; i < 7; i++)
		{
			// Seven blank pictures at the tutorial's origin. blurz[0] to blurz[3] also hold the
			// copies of the final, the name, A1 and column A texts.
			tuta.blurz[i] = Picture("Blur " + (i + 1), tutorial, 0, 0);
		}
		// The tutorial name box is a tappable at the game's Player1Name spot, with its TextMesh on
		// the same object, starting as "PLAYER 1".
		tuta.editNamePlayer = Tappable("TutorialPlayerName", tutorial, -1.5f, 3.95f, 2, 0.5f);
		tuta.editText = tuta.editNamePlayer.gameObject.AddComponent<TextMesh>();
		tuta.editText.text = "PLAYER 1";
		tuta.falseEdit = Text("NameCopy", tuta.blurz[1], -1.5f, 3.95f, "");
		// A1 gets the same closed and open faces as a game field, but no Click. Its open face
		// stays active.
		tuta.A1 = Tappable("TutorialA1", tutorial, -1.45f, 2.45f, 1.3f, 0.42f);
		Transform closed = Node("TutorialA1 Closed", tuta.A1, 0, 0);
		Text("TutorialA1 Label", closed, 0, 0, "A1");
		Transform open = Node("TutorialA1 Open", tuta.A1, 0, 0);
		Text("TutorialA1 Clue", open, 0, 0, "");
		tuta.falseA1 = Text("A1Copy", tuta.blurz[2], -1.45f, 2.45f, "");
		// The other fields only show texts: A2-A4, B1-D4, then the answers of B, C and D.
		tuta.oterFields = new Transform[18];
		for (int i = 0; i < 15; i++)
		{
			// The index runs one ahead of i, so A1 is skipped. For example, i = 0 gives column 0,
			// row 1, "A2" at (-1.45, 1.95), and i = 14 gives column 3, row 3, "D4" at (1.45,
			// -2.9).
			int column = (i + 1) / 4;
			int row = (i + 1) % 4;
			string label = (char)('A' + column) + (row + 1).ToString();
			float y = column < 2 ? 2.45f - 0.5f * row : -1.4f - 0.5f * row;
			// These fields are plain nodes with no collider, so no tap can hit them. Only their
			// face text is shown.
			tuta.oterFields[i] = Node("Tutorial" + label, tutorial, column % 2 == 0 ? -1.45f : 1.45f, y);
			Text("Tutorial" + label + " Text", Node("Tutorial" + label + " Face", tuta.oterFields[i], 0, 0), 0, 0, "");
		}
		// Indices 15 to 17 hold the B, C and D answers at the game's column-answer spots. Column A
		// is the tappable AFinal built below.
		tuta.oterFields[15] = Node("TutorialColumnB", tutorial, 1.45f, 0.4f);
		tuta.oterFields[16] = Node("TutorialColumnC", tutorial, -1.45f, -0.9f);
		tuta.oterFields[17] = Node("TutorialColumnD", tutorial, 1.45f, -0.9f);
		for (int i = 15; i < 18; i++)
		{
			Text(tuta.oterFields[i].name + " Text", tuta.oterFields[i], 0, 0, "");
		}
		tuta.AFinal = Tappable("TutorialColumnA", tutorial, -1.45f, 0.4f, 1.3f, 0.42f);
		tuta.AFinalText = Text("TutorialColumnA Text", tuta.AFinal, 0, 0, "A");
		tuta.falseA = Text("ColumnACopy", tuta.blurz[3], -1.45f, 0.4f, "");
		tuta.finalField = Tappable("TutorialFinal", tutorial, 0, -0.25f, 2.2f, 0.5f);
		tuta.FinalText = Text("TutorialFinal Text", tuta.finalField, 0, 0, "");
		tuta.falseFinal = Text("FinalCopy", tuta.blurz[0], 0, -0.25f, "");
		// The hand lies at z -0.5, in front of the tutorial's tappables, but has no collider, so
		// taps pass through it.
		tuta.handForMovez = Picture("Hand", tutorial, 0, 0, -0.5f);
		tuta.handForMovez.gameObject.AddComponent<HandFlashingScript>();
		// The continue button: children 0-2 its art, 3 its CONTINUE text and 4 its FINISH text.
		tuta.contButton = Tappable("TutorialContinue", tutorial, 0, -4.2f, 2.6f, 0.7f);
		Picture("TutorialContinue Left", tuta.contButton, -1.2f, 0);
		Picture("TutorialContinue Middle", tuta.contButton, 0, 0);
		Picture("TutorialContinue Right", tuta.contButton, 1.2f, 0);
		Localized("TutorialContinue Text", tuta.contButton, 0, 0, 48);
		// CONTINUE uses entry 48 and FINISH 49. Both are built active, as children 3 and 4.
		Localized("TutorialFinish Text", tuta.contButton, 0, 0, 49);
		// The skip button sits at the top right, 1.2 by 0.6, with entry 47.
		tuta.skipButton = Button("TutorialSkip", tutorial, 2.1f, 4.55f, 47, 1.2f, 0.6f);
		tuta.dialogsToShow = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			tuta.dialogsToShow[i] = Node("Dialog " + (i + 1), tutorial, 0, -3.3f);
			if (i != 3)
			{
				// Entries run 50, 51 and 52 for dialogs 1 to 3, then i + 1 for the rest, so
				// dialogs 5 to 8 get 55 to 58. With Dialog 4's two texts below, each entry from 50
				// to 58 is used once.
				Localized("Dialog " + (i + 1) + " Text", tuta.dialogsToShow[i], 0, 0, 50 + (i < 3 ? i : i + 1));
			}
		}
		tuta.textPrvi = Localized("Dialog 4 Text", tuta.dialogsToShow[3], 0, 0, 53);
		tuta.textDrugi = Localized("Dialog 4 Retry Text", tuta.dialogsToShow[3], 0, 0, 54);
		// The wrong-answer text uses entry 59 and starts hidden.
		tuta.wordMiss = Localized("WrongAnswer", tutorial, 0, 1.2f, 59).transform;
		tuta.wordMiss.gameObject.SetActive(false);
		// A 5.6 by 10 box at z -0.6, in front of every tutorial tappable at -0.2, so while it is
		// active it takes every tap on the tutorial.
		tuta.blurMiss = Tappable("MissOverlay", tutorial, 0, 0, 5.6f, 10, -0.6f);
		// Five empty markers at the tutorial's origin, with no components.
		tuta.jedan = Node("Marker 1", tutorial, 0, 0);
		tuta.dva = Node("Marker 2", tutorial, 0, 0);
		tuta.tri = Node("Marker 3", tutorial, 0, 0);
		tuta.cetri = Node("Marker 4", tutorial, 0, 0);
		tuta.pet = Node("Marker 5", tutorial, 0, 0);
	}
}
