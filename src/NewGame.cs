/*
 * Starts a fresh match from a menu button: when a press and release both hit newGameButton, it
 * resets static game state held in other classes to starting values, stores which player flag was
 * set and both player names in PlayerPrefs, then loads the "Asociacije" scene. Because statics
 * survive scene loads, this reset is what keeps the new match from inheriting the previous one's
 * progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NewGame : MonoBehaviour {
	public Transform newGameButton;
	private Transform tempTransform;
	public TextMesh player1;
	public TextMesh player2;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Cleared on each press so the release acts only on the same collider the press hit.
			tempTransform = null;
			if(Physics.Raycast(ray, out hit)){
				
				if(hit.transform!= null){
					tempTransform = hit.transform;
				}
			}
		}
		
		if(Input.GetMouseButtonUp(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform == tempTransform){
					if(hit.transform == newGameButton){
						// Time.timeScale persists across scene loads, so a value left at 0
						// elsewhere would otherwise carry into the new scene.
						Time.timeScale = 1;
						//VARIABLES RESET
						Click.s_playerOpendSingleField = false;
						Click.s_openedFields = 0;
						// Arrays are reallocated rather than cleared, giving fresh fixed lengths:
						// 4 here, 5 for guessed final fields, 4 for max points, 20 for layouts.
						Click.s_atLeastOneOpened = new bool[4];
						Click.s_atLeastOneOpened[0] = false;
						Click.s_atLeastOneOpened[1] = false;
						Click.s_atLeastOneOpened[2] = false;
						Click.s_atLeastOneOpened[3] = false;
						
						FinalAnswersEditText.s_findalFildsGuessed = new bool[5];
						FinalAnswersEditText.s_findalFildsGuessed[0] = false;
						FinalAnswersEditText.s_findalFildsGuessed[1] = false;
						FinalAnswersEditText.s_findalFildsGuessed[2] = false;
						FinalAnswersEditText.s_findalFildsGuessed[3] = false;
						FinalAnswersEditText.s_findalFildsGuessed[4] = false;
						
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
						// Both players get identical starting values: 25 here, 3 tries each, and 9
						// in every one of the four s_maxPoints slots.
						MainScript.s_player1TimeLeft = 25;
						MainScript.s_player2TimeLeft = 25;
						MainScript.player1 = false;
						MainScript.player2 = false;
						
						MainScript.s_maxPoints = new int[4];
						MainScript.s_maxPoints[0] = 9;
						MainScript.s_maxPoints[1] = 9;
						MainScript.s_maxPoints[2] = 9;
						MainScript.s_maxPoints[3] = 9;
						
						MainScript.fieldsOpenedinRandomFunction = 0;
						MainScript.s_promenio = false;
						MainScript.backFromGame = false;
						
						
						MakeIconsNice.changedLanguagge = false;
						MakeIconsNice.changedLanguagge1 = false;
						MakeIconsNice.changedLanguagge2 = false;
						SettingsFromPause.settingsFromPause = false;
						
						TimeToWait.time = 600f;
						
						// Every slot not assigned true stays false because a new bool array starts
						// false; only slot 1 ends up true.
						CloseLayouts.showedLayout = new bool[20];
						CloseLayouts.showedLayout[0] = false;
						CloseLayouts.showedLayout[1] = true;
						CloseLayouts.showedLayout[2] = false;
						CloseLayouts.showedLayout[3] = false;
						CloseLayouts.showedLayout[4] = false;
						CloseLayouts.showedLayout[5] = false;
						CloseLayouts.showedLayout[6] = false;
						CloseLayouts.showedLayout[7] = false;
						CloseLayouts.showedLayout[8] = false;
						CloseLayouts.showedLayout[8] = false;
						CloseLayouts.showedLayout[10] = false;
						CloseLayouts.showedLayout[11] = false;
						CloseLayouts.showedLayout[12] = false;
						CloseLayouts.showedLayout[13] = false;
						CloseLayouts.showedLayout[14] = false;
						CloseLayouts.showedLayout[15] = false;
						CloseLayouts.showedLayout[16] = false;
						CloseLayouts.showedLayout[17] = false;
						CloseLayouts.showedLayout[18] = false;
						CloseLayouts.showedLayout[19] = false;
						//END OF VARIABLES RESET
						
						if(Statics.s_P1 == true){ 
							// If both flags are set the second write wins and NewGame becomes 2;
							// if neither is, the stored value is left as it was.
							PlayerPrefs.SetInt ("NewGame", 1);
						}
						if (Statics.s_P2 == true) {
							PlayerPrefs.SetInt ("NewGame", 2);
						}
						Statics.s_P1 = false;
						Statics.s_P2 = false;
						
						StartMenuScript.calledFromStart = false;
						// Names are taken from the two text meshes as they read at click time.
						PlayerPrefs.SetString("Player1", player1.text);
						PlayerPrefs.SetString("Player2", player2.text);
						SceneManager.LoadScene("Asociacije");
					}
				}
			}
		}
	}


}
