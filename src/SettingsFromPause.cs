/*
 * Opens the settings menu from the pause menu when the settings collider is both pressed and
 * released on. It hides the pause menu and game screen and updates the matching
 * CloseLayouts.showedLayout flags. The static settingsFromPause flag makes SettingsMenuScript's
 * back button return to the pause menu instead of the start menu.
 */
using UnityEngine;

public class SettingsFromPause : MonoBehaviour {

	public Transform settings;

	public Transform settingsMenu;
	public Transform pauseMenu;
	public Transform gameScreen;

	Transform tempTransform;

	public static bool settingsFromPause = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Cleared on every press so that a press hitting nothing can never match a later
			// release.
			tempTransform = null;
			if (Physics.Raycast(ray, out hit)) {
				if (hit.transform != null){
					tempTransform = hit.transform;
				}
			}
		}

		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				if (hit.transform == tempTransform){
					if (hit.transform == settings){
						settingsFromPause = true;

						pauseMenu.gameObject.SetActive(false);
						CloseLayouts.showedLayout[3] = false;

						settingsMenu.gameObject.SetActive(true);
						CloseLayouts.showedLayout[2] = true;

						CloseLayouts.showedLayout[1] = false;
						gameScreen.gameObject.SetActive(false);
					}
				}
			}
		}

	
	}
}
