/*
 * Handles taps on the how-to-play screen, switching the active screen and keeping the matching
 * CloseLayouts.showedLayout flags in step, with index 18 tracking this screen. As elsewhere, a tap
 * counts only when press and release land on the same object. Back returns to settings. Exit
 * returns to the pause menu and game screen when SettingsFromPause.settingsFromPause is set, and
 * to the start menu otherwise. Tutorial opens the tutorial screen and hides the game screen, and
 * instructions opens the instruction screen under index 19.
 */
using UnityEngine;
using ArabicSupport;

public class HowToPlayExtra : MonoBehaviour 
{

	/// <summary>
	/// Shared between releases; each release overwrites both.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;
	public Transform backButton;
	public Transform exitButton;
	public Transform settingsScreen;
	public Transform startMenuLayout;
	public Transform howToPlayExtraScreen;
	public Transform tutorial;
	public Transform gameScreen;
	public Transform tutorialScreen;
	public Transform instructionsButton;
	public Transform instructionScreen;
    public Transform pauseMenu;
    private Transform tempTransform;
	
	void Start () 
	{
	
	}
	
	void Update () 
	{
        if(Input.GetMouseButtonDown(0))
        {
            Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit1;
            tempTransform = null;
            if (Physics.Raycast(ray1, out hit1) && hit1.transform != null)
            {
                tempTransform = hit1.transform;
            }
        }
        if(Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit) && hit.transform == tempTransform)
            {
                // The button checks are separate ifs, but a single hit can match at most one
                // button, so only one screen change runs per tap.
                if (hit.transform == backButton)
                {
                    settingsScreen.gameObject.SetActive(true);
                    CloseLayouts.showedLayout[2] = true;
				
                    howToPlayExtraScreen.gameObject.SetActive(false);
                    CloseLayouts.showedLayout[18] = false;
                }
            
                if (hit.transform == exitButton)
                {
                    // The flag is cleared on the way out, so a later exit goes to the start menu
                    // unless the flag is set again.
                    if (SettingsFromPause.settingsFromPause == true)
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
                    }
                    howToPlayExtraScreen.gameObject.SetActive(false);
                    CloseLayouts.showedLayout[18] = false;

                }
			
                if (hit.transform == tutorial)
                {
                    tutorialScreen.gameObject.SetActive(true);
                    gameScreen.gameObject.SetActive(false);
				
                    howToPlayExtraScreen.gameObject.SetActive(false);
				
                    // Unlike the other buttons, this one sets no showedLayout entry to true; it
                    // only clears entries 1 and 18.
                    PlayerPrefs.SetString("Tuta","HowToTuta");
                    CloseLayouts.showedLayout[1] = false;
                    CloseLayouts.showedLayout[18] = false;
                }
			
                if (hit.transform == instructionsButton)
                {
                    howToPlayExtraScreen.gameObject.SetActive(false);
                    CloseLayouts.showedLayout[18] = false;

                    instructionScreen.gameObject.SetActive(true);
                    CloseLayouts.showedLayout[19] = true;
                }
            }
        }
	}
}
