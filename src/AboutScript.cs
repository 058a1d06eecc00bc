/*
 * Drives the About screen's buttons, counting a click only when the press and the release raycast
 * from the main camera to the same collider. Back returns to settings. Exit returns to the pause
 * menu or the start menu, chosen by SettingsFromPause. The privacy policy and credits buttons swap
 * this screen for their own. Each swap also updates the shared CloseLayouts.showedLayout flags,
 * and Statics.calledFromMain decides whether exit or back is shown.
 */
using UnityEngine;

public class AboutScript : MonoBehaviour {
    public Transform aboutScreen;
    public Transform settingsScreen;
    public Transform startMenuLayout;
    public Transform backButton;
    public Transform exitButton;
    public Transform mailUs;
    public Transform pauseMenu;
    public Transform privacyPolicy;
    public Transform privacyPolicyScreen;
    public Transform credits;
    public Transform creditsScreen;
    public Transform gameScreen;
    private Ray ray;
    private RaycastHit hit;
    /// <summary>
    /// Holds the collider hit on the last press; a release triggers a button only if it hits this
    /// same transform, so dragging off a button cancels it.
    /// </summary>
    private Transform tempTransform;

    // Use this for initialization
    void Start () {
	
	}

    void OnEnable()
    {
        // Exit replaces back only when the screen is opened from the main flow; otherwise the
        // buttons keep the state they last had.
        if (Statics.calledFromMain)
        {
            exitButton.gameObject.SetActive(true);
            backButton.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            tempTransform = null;
            if (Physics.Raycast(ray, out hit))
            {
                if(hit.transform != null)
                {
                    tempTransform = hit.transform;
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == tempTransform)
                {
                    if (hit.transform == backButton) // back to settingsScreen
                    {
                        aboutScreen.gameObject.SetActive(false);
                        settingsScreen.gameObject.SetActive(true);
                        // Each branch that closes this screen clears flag 12 and sets the flag of
                        // the screen it opens.
                        CloseLayouts.showedLayout[2] = true;
                        CloseLayouts.showedLayout[12] = false;
                    }

                    if (hit.transform == exitButton) // back to start menu or pause menu
                    {
                        // The flag is reset here, so a later exit takes the start-menu route
                        // unless something sets the flag again.
                        if (SettingsFromPause.settingsFromPause)
                        {
                            SettingsFromPause.settingsFromPause = false;

                            pauseMenu.gameObject.SetActive(true);
                            gameScreen.gameObject.SetActive(true);

                            CloseLayouts.showedLayout[3] = true;
                        }
                        else
                        {
                            startMenuLayout.gameObject.SetActive(true);
                            CloseLayouts.showedLayout[0] = true;

                            // Clearing the flag and swapping the buttons back is needed because
                            // OnEnable only ever switches them toward exit.
                            Statics.calledFromMain = false;

                            exitButton.gameObject.SetActive(false);
                            backButton.gameObject.SetActive(true);
                        }

                        aboutScreen.gameObject.SetActive(false);
                        CloseLayouts.showedLayout[12] = false;
                    }


                    if (hit.transform == mailUs)
                    {
                        // AndroidJavaClass works only in an Android player, so the editor skips
                        // this. The current activity must expose a Java method named MailUS, and
                        // the using blocks release the JNI references.
                        if (!Application.isEditor)
                        {
                            using (AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                            {
                                using (AndroidJavaObject activity = cls.GetStatic<AndroidJavaObject>("currentActivity"))
                                {
                                    activity.Call("MailUS");
                                }
                            }
                        }
                    }

                    if (hit.transform == privacyPolicy)
                    {
                        aboutScreen.gameObject.SetActive(false);
                        privacyPolicyScreen.gameObject.SetActive(true);
                        CloseLayouts.showedLayout[12] = false;
                        CloseLayouts.showedLayout[13] = true;
                    }

                    if (hit.transform == credits)
                    {
                        aboutScreen.gameObject.SetActive(false);
                        creditsScreen.gameObject.SetActive(true);
                        CloseLayouts.showedLayout[14] = true;
                        CloseLayouts.showedLayout[12] = false;
                    }
                }
            }

        }
    }
}
