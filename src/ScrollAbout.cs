/*
 * Closes the privacy policy screen through its back or exit button, acting only when press and
 * release hit the same button. Back returns to the about screen. Exit returns to the pause menu
 * over the game screen when SettingsFromPause.settingsFromPause is set, and to the start menu
 * otherwise. Each of these paths clears layout flag 13.
 */
using UnityEngine;
using System;

public class ScrollAbout : MonoBehaviour {

	private float mouseStartY;
	private float mouseStartYslide;
	private float mouseCurrentY;
	private float mouseEndY;
	private float changedPosition;
	private long keyDown = 0;
	private long keyUp = 0;
	private float time;
	private bool keyPressed;
	public Transform backButton;
	public Transform exitButton;
	public Transform startMenuScreen;
	public Transform policyPrivacyScreen;
	public Transform aboutScreen;
	public Transform pauseMenu;
	public Transform gameScreen;
	
	private float speed;
	
	private Transform tempTransform;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			mouseStartY = Input.mousePosition.y;
			mouseStartYslide = Input.mousePosition.y;
			keyDown = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);
			keyPressed = true;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			tempTransform = null;
			if (Physics.Raycast (ray, out hit))   { 
				if (hit.transform != null){
					tempTransform = hit.transform;
				}
			}
			
		}
		
		if (Input.GetKeyUp(KeyCode.Mouse0))
		{
			mouseEndY = Input.mousePosition.y;
			keyUp = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);

			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit))   {    
				if (hit.transform == tempTransform) {
					if (hit.transform == backButton){
						policyPrivacyScreen.gameObject.SetActive(false);
						aboutScreen.gameObject.SetActive(true);
						CloseLayouts.showedLayout[12] = true;
						CloseLayouts.showedLayout[13] = false;
					}
					if(hit.transform == exitButton){
						// The flag is cleared as it is used, so a later exit reached without going
						// through the pause menu again returns to the start menu.
						if(SettingsFromPause.settingsFromPause)
						{
							SettingsFromPause.settingsFromPause = false;
							pauseMenu.gameObject.SetActive(true);
							gameScreen.gameObject.SetActive(true);
							CloseLayouts.showedLayout[3] = true;
							CloseLayouts.showedLayout[13] = false;
						}
						else
						{
							startMenuScreen.gameObject.SetActive(true);
							CloseLayouts.showedLayout[0] = true;
							CloseLayouts.showedLayout[13] = false;
						}
						// This sits outside both branches, so exit always closes the policy
						// screen.
						policyPrivacyScreen.gameObject.SetActive(false);
					}
				}
			}
		}
	}
}
