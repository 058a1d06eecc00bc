/*
 * Gives the Escape key back-navigation across the game's screens, driven by the static
 * showedLayout flags that are indexed as in the list below. Update tests the flags in index order
 * through an else-if chain, so only the lowest true flag is handled on each press. Each branch
 * deactivates the current screen, activates the one it returns to, and moves the flag to match.
 * Other scripts write the same array when their buttons navigate, so the flags must stay in step
 * with the screens that are actually active.
 */
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;

public class CloseLayouts : MonoBehaviour {

    // 0 - start game layout
    // 1 - game layout
    // 2 - settings layout
    // 3 - pause layout
    // 4 - remacth layout
    // 5 - final colum layout
    // 6 - final game layout
    // 7 - do you like this app
    // 8 - watch video
    // 9 - leave a comment
    //10 - tell us why
    //11 - language settings
    //12 - about-> main about settings
    //13 - about -> privacy policy
    //14 - about -> credits
    //15 - exit game layout
    //16 - quit game layout
    //17 - application quit
    //18 - how to play -> back to settings
    //19 - instruction screen -> back to how to play

    public static bool[] showedLayout;

    public Transform mainScreen;
    public Transform gameScreen;
    public Transform settingsScreen;
    public Transform pauseScreen;
    public Transform rematchScreen;
    public Transform finalColumScreen;
    public Transform finalScreen;
    public Transform doYouLikeThisGameScreen;
    public Transform watchVideoScreen;
    public Transform leaveACommentScreen;
    public Transform tellUsWhyScreen;
    public Transform languageScreen;
    public Transform aboutScreen;
    public Transform privacyPolicyScreen;
    public Transform creditsScreen;
    public Transform exitGameScreen;
    public Transform quitGamesScreen;
    public Transform tutorialScreen;
    public Transform howToPlayExtraScreen;
    public Transform instructionScreen;

    bool tmp;
    public Transform exitBut;
    public Transform backButton;

    /// <summary>
    /// Rebuilds the array each time this component is enabled, leaving only the start game layout
    /// (index 0) marked as shown.
    /// </summary>
    private void OnEnable()
    {
        Debug.Log("PROSAO OVDE HOHOHOHO");
        showedLayout = new bool[20];
        showedLayout[0] = true;
        showedLayout[1] = false;
        showedLayout[2] = false;
        showedLayout[3] = false;
        showedLayout[4] = false;
        showedLayout[5] = false;
        showedLayout[6] = false;
        showedLayout[7] = false;
        showedLayout[8] = false;
        showedLayout[8] = false;
        showedLayout[10] = false;
        showedLayout[11] = false;
        showedLayout[12] = false;
        showedLayout[13] = false;
        showedLayout[14] = false;
        showedLayout[15] = false;
        showedLayout[16] = false;
        showedLayout[17] = false;
        showedLayout[18] = false;
        showedLayout[19] = false;


    }


    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {


            // From the start layout, Escape opens the exit confirmation (15). The main screen is
            // left active.
            if (showedLayout[0])
            {
                exitGameScreen.gameObject.SetActive(true);
                showedLayout[0] = false;
                showedLayout[15] = true;
            }
            else if (showedLayout[1])
            {

                quitGamesScreen.gameObject.SetActive(true);
                showedLayout[1] = false;
                showedLayout[16] = true;
                Time.timeScale = 0;
            }
            else if (showedLayout[2])
            {
                if (SettingsFromPause.settingsFromPause)
                {
                    SettingsFromPause.settingsFromPause = false;
                    gameScreen.gameObject.SetActive(true);
                    pauseScreen.gameObject.SetActive(true);
                    showedLayout[3] = true;
                }
                else
                {
                    mainScreen.gameObject.SetActive(true);
                    showedLayout[0] = true;
                }
                settingsScreen.gameObject.SetActive(false);
                showedLayout[2] = false;

            }
            else if(showedLayout[3])
            {
                
                Time.timeScale = 1;
                AudioListener.volume = 1;
                pauseScreen.gameObject.SetActive(false);
                showedLayout[3] = false;
                showedLayout[1] = true;
                HomeExitScript.s_calledFromPause = false;

            }
            else if (showedLayout[4])
            {
                rematchScreen.gameObject.SetActive(false);
                showedLayout[4] = false;
                showedLayout[1] = true;
            }
            else if (showedLayout[5])
            {
                finalColumScreen.gameObject.SetActive(false);
                showedLayout[5] = false;
                showedLayout[1] = true;
                FinalAnswersEditText.s_checkForPass = false;
            }
            else if (showedLayout[6])
            {
                finalScreen.gameObject.SetActive(false);
                showedLayout[6] = false;
                showedLayout[1] = true;
                FinalAnswersEditText.s_checkForPassFinished = false;
            }
            else if (showedLayout[7])
            {

                doYouLikeThisGameScreen.gameObject.SetActive(false);
                showedLayout[7] = false;
                showedLayout[1] = true;
            }
            else if (showedLayout[8])
            {
                watchVideoScreen.gameObject.SetActive(false);
                showedLayout[8] = false;
                showedLayout[0] = true;
            }
            else if (showedLayout[9])
            {

                leaveACommentScreen.gameObject.SetActive(false);
                showedLayout[9] = false;
                showedLayout[1] = true;
                
            }
            else if (showedLayout[10])
            {
                tellUsWhyScreen.gameObject.SetActive(false);
                showedLayout[10] = false;
                showedLayout[1] = true;
            }
            else if (showedLayout[11])
            {
                languageScreen.gameObject.SetActive(false);
                settingsScreen.gameObject.SetActive(true);
                showedLayout[2] = true;
                showedLayout[11] = false;
            }
            else if (showedLayout[12])
            {
                if (!StartMenuScript.calledFromStart)
                {
                    aboutScreen.gameObject.SetActive(false);
                    settingsScreen.gameObject.SetActive(true);
                    showedLayout[2] = true;
                    showedLayout[12] = false;
                }

                if (StartMenuScript.calledFromStart)
                {
                    exitBut.gameObject.SetActive(false);
                    backButton.gameObject.SetActive(true);
                    Statics.calledFromMain = false;
                    aboutScreen.gameObject.SetActive(false);
                    mainScreen.gameObject.SetActive(true);
                    showedLayout[0] = true;
                    showedLayout[12] = false;
                    StartMenuScript.calledFromStart = false;
                }
            }
            else if (showedLayout[13])
            {
                privacyPolicyScreen.gameObject.SetActive(false);
                aboutScreen.gameObject.SetActive(true);
                showedLayout[12] = true;
                showedLayout[13] = false;
            }
            else if (showedLayout[14])
            {
                creditsScreen.gameObject.SetActive(false);
                aboutScreen.gameObject.SetActive(true);
                showedLayout[12] = true;
                showedLayout[14] = false;
            }
            else if(showedLayout[15])
            {
                exitGameScreen.gameObject.SetActive(false);
                showedLayout[15] = false;
                showedLayout[0] = true;
            }
            else if (showedLayout[16])
            {
                if (!HomeExitScript.s_calledFromPause)
                {
                    quitGamesScreen.gameObject.SetActive(false);
                    showedLayout[16] = false;
                    showedLayout[1] = true;
                    Time.timeScale = 1;
                }
                if (HomeExitScript.s_calledFromPause)
                {
                    HomeExitScript.s_calledFromPause = false;
                    quitGamesScreen.gameObject.SetActive(false);
                    pauseScreen.gameObject.SetActive(true);
                    showedLayout[16] = false;
                    showedLayout[3] = true;
                    showedLayout[1] = false;
                }
                
            }
            else if(showedLayout[17])
            {
                Application.Quit();
            }
            else if (showedLayout[18])
            {
                settingsScreen.gameObject.SetActive(true);
                showedLayout[2] = true;
                howToPlayExtraScreen.gameObject.SetActive(false);
                showedLayout[18] = false;
            }
            else if (showedLayout[19])
            {
                howToPlayExtraScreen.gameObject.SetActive(true);
                showedLayout[18] = true;
                instructionScreen.gameObject.SetActive(false);
                showedLayout[19] = false;
            }

        }
    }

}
