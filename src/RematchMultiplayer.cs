/*
 * Handles the two buttons on the end-of-game screen. Rematch puts the static state shared by the
 * game's scripts back to its starting values. It saves a Rematch value and both player names in
 * PlayerPrefs, then reloads the Asociacije scene. Exit only hides the end screen and clears layout
 * flag 4. The statics are reset by hand because static fields keep their values when a scene
 * loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RematchMultiplayer : MonoBehaviour {

	public Transform endgameScreen;
	public Transform startMenu;
	public Transform rematchButton;
	public Transform exitRematch;
	public TextMesh player1;
	public TextMesh player2;
	private Transform tempTransform;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			tempTransform = null;
			if (Physics.Raycast (ray, out hit))   {
				if (hit.transform != null){
					tempTransform = hit.transform;
				}
			}
		}
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform == tempTransform) {
					if(hit.transform == rematchButton)
					{
						// The time scale is global and outlives scene loads, so it returns to 1 in
						// case PauseScript had set it to 0.
						Time.timeScale = 1;

						Click.s_playerOpendSingleField = false;
						Click.s_openedFields = 0;
						// Fresh arrays replace the old ones. The explicit false writes only repeat
						// the default values of a new bool array.
						Click.s_atLeastOneOpened = new bool[4];
						Click.s_atLeastOneOpened [0] = false;
						Click.s_atLeastOneOpened [1] = false;
						Click.s_atLeastOneOpened [2] = false;
						Click.s_atLeastOneOpened [3] = false;
						
						FinalAnswersEditText.s_findalFildsGuessed = new bool[5];
						FinalAnswersEditText.s_findalFildsGuessed [0] = false;
						FinalAnswersEditText.s_findalFildsGuessed [1] = false;
						FinalAnswersEditText.s_findalFildsGuessed [2] = false;
						FinalAnswersEditText.s_findalFildsGuessed [3] = false;
						FinalAnswersEditText.s_findalFildsGuessed [4] = false;
						FinalAnswersEditText.s_playerTryedToAnswer = false;
						FinalAnswersEditText.s_checkForPass = false;
						FinalAnswersEditText.s_numberOfClicks = 0;
						FinalAnswersEditText.s_iAmAbleToClickFinalField = 0;
						// Each player gets three tries again, and both timers restart at 25 below.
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
						MainScript.s_maxPoints = new int[4];
						MainScript.s_maxPoints [0] = 9;
						MainScript.s_maxPoints [1] = 9;
						MainScript.s_maxPoints [2] = 9;
						MainScript.s_maxPoints [3] = 9;
						MainScript.fieldsOpenedinRandomFunction = 0;
						MainScript.s_promenio = false;
						MainScript.backFromGame = false;

						MakeIconsNice.changedLanguagge = false;
						MakeIconsNice.changedLanguagge1 = false;
						MakeIconsNice.changedLanguagge2 = false;
						
						SettingsFromPause.settingsFromPause = false;
						TimeToWait.time = 600;
						
						// Only layout 0 starts shown. Every other entry is false, which a new
						// bool[20] already gives.
						CloseLayouts.showedLayout = new bool[20];
						CloseLayouts.showedLayout [0] = true;
						CloseLayouts.showedLayout [1] = false;
						CloseLayouts.showedLayout [2] = false;
						CloseLayouts.showedLayout [3] = false;
						CloseLayouts.showedLayout [4] = false;
						CloseLayouts.showedLayout [5] = false;
						CloseLayouts.showedLayout [6] = false;
						CloseLayouts.showedLayout [7] = false;
						CloseLayouts.showedLayout [8] = false;
						CloseLayouts.showedLayout [8] = false;
						CloseLayouts.showedLayout [10] = false;
						CloseLayouts.showedLayout [11] = false;
						CloseLayouts.showedLayout [12] = false;
						CloseLayouts.showedLayout [13] = false;
						CloseLayouts.showedLayout [14] = false;
						CloseLayouts.showedLayout [15] = false;
						CloseLayouts.showedLayout [16] = false;
						CloseLayouts.showedLayout [17] = false;
						CloseLayouts.showedLayout [18] = false;
						CloseLayouts.showedLayout [19] = false;

						// If only s_P2 is set, Rematch becomes 1, and if only s_P1 is set, it
						// becomes 2. With both set, the later write leaves 2, and with neither set
						// the key keeps its old value.
						if(Statics.s_P2)
						{
							PlayerPrefs.SetInt("Rematch",1);
						}
						if(Statics.s_P1)
						{
							PlayerPrefs.SetInt("Rematch",2);
						}
						// These are cleared only after they are read. Clearing them first would
						// skip both writes above.
						Statics.s_P1 = false;
						Statics.s_P2 = false;
						StartMenuScript.calledFromStart = false;
						
						// The names are read from the on-screen text meshes and saved so they
						// survive the scene reload.
						PlayerPrefs.SetString("Player1", player1.text);
						PlayerPrefs.SetString("Player2", player2.text);
						// Loading by name requires Asociacije to be in the build's scene list.
						SceneManager.LoadScene("Asociacije");
					}
					if(hit.transform == exitRematch)
					{
						endgameScreen.gameObject.SetActive(false);
						CloseLayouts.showedLayout[4] = false;
					}
				}
			}
		}
	}
}
