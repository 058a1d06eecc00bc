/*
 * On a left-click release over the object assigned as the home button, resets the static game
 * state held in several other classes back to starting values, stores the two players' names in
 * PlayerPrefs and then reloads the "Asociacije" scene. Statics outlive a scene load in Unity, so
 * the reset has to happen before the load or the new scene would inherit the last game's values.
 */
using UnityEngine;

public class HomeButtonScript : MonoBehaviour
{

    /// <summary>
    /// Compared by reference with the raycast hit, so it must be the Transform of the object
    /// carrying the collider.
    /// </summary>
    public Transform homeButton;
    /// <summary>
    /// Its text is saved under the "Player1" key just before the scene reloads.
    /// </summary>
    public TextMesh player1;
    public TextMesh player2;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Fires once, on the frame the left button is released, not while it is held down.
        if (Input.GetMouseButtonUp(0))
        {
            // Builds a ray from the main camera through the cursor, so a camera tagged MainCamera
            // must exist.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // Only objects with colliders can be hit, and only the nearest one is reported.
            if (Physics.Raycast(ray, out hit))
            {

                Transform objectHit = hit.transform;
                // Clicks that land on any other collider do nothing.
                if (objectHit == homeButton)
                {
                    // Sets the time scale back to normal speed in case it was changed elsewhere,
                    // so the reloaded scene does not start frozen or sped up.
                    Time.timeScale = 1.0f;
                    // Fresh arrays replace the old ones, so any other code still holding the
                    // previous array keeps its old contents.
                    Click.s_playerOpendSingleField = false;
                    Click.s_openedFields = 0;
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
                    // Each player starts the next game with 3 tries.
                    FinalAnswersEditText.s_numberOfTrysPlayer1 = 3;
                    FinalAnswersEditText.s_numberOfTrysPlayer2 = 3;
                    FinalAnswersEditText.s_checkForPassFinished = false;

                    HomeExitScript.s_calledFromPause = false;
                    MainScript.s_finishedFinal = false;
                    MainScript.s_timeOver = false;

                    // Each player's remaining time goes back to 25.
                    MainScript.s_player1TimeLeft = 25;
                    MainScript.s_player2TimeLeft = 25;
                    MainScript.player1 = false;
                    MainScript.player2 = false;
                    // All four slots are set back to 9.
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
                    Statics.s_P1 = false;
                    Statics.s_P2 = false;

                    // Restored to 600 for the next game.
                    TimeToWait.time = 600;

                    // Only the first of the 20 layout flags is true, so the next game starts with
                    // just that layout marked as shown.
                    CloseLayouts.showedLayout = new bool[20];
                    CloseLayouts.showedLayout[0] = true;
                    CloseLayouts.showedLayout[1] = false;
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

                    StartMenuScript.calledFromStart = false;

                    // The names are written before the load so the new scene can read them back
                    // from PlayerPrefs.
                    PlayerPrefs.SetString("Player1", player1.text);
                    PlayerPrefs.SetString("Player2", player2.text);

                    // Replaces the current scene, which destroys this object, so nothing should
                    // run after this call.
                    UnityEngine.SceneManagement.SceneManager.LoadScene("Asociacije");
                }
            }
        }
	}
}
