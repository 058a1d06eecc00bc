/*
 * Runs the settings menu: OnEnable restores the notification, sound and music toggles and the flag
 * sprite from PlayerPrefs, and Update turns a press and release on the same collider into one
 * action. Each toggle keeps a bool, the two child states of its switch and icon, and a
 * "TRUE"/"FALSE" PlayerPrefs string in step with each other. Other buttons open the about,
 * language or how-to-play screens, call Java methods on the Android activity, or go back.
 * CloseLayouts.showedLayout is updated with each panel shown or hidden, and
 * SettingsFromPause.settingsFromPause decides where back leads and which PlaySounds index
 * restarts.
 */
using UnityEngine;

public class SettingsMenuScript : MonoBehaviour {

	public Transform startMenuLayout;
	public Transform settingsMenuLayout;

	public Transform backButton;

	public Transform notification;
	public Transform moreApps;
	public Transform rateApp;
	public Transform language;

	/// <summary>
	/// Mirrors the NOTIFY preference so that a click can flip it without reading PlayerPrefs again.
	/// </summary>
	bool notify;

	public Transform music;
	public Transform sound;

	public Transform facebook;

	public Transform pauseMenu;

	public Transform about;
	public Transform languageScreen;
	public Transform aboutScreen;

	public Transform flagHolder;
	public Sprite[] sprites;

	
	public Transform howToPlay;
	public Transform gameScreen;
	public Transform tutorialScreen;

	public Transform howToPlayExtraScreen;

	public Transform notOnOF;
	public Transform notOnOFIcon;
	public Transform soundOnOF;
	public Transform soundOnOFIcon;
	public Transform musOnOF;
	public Transform musOnOFIcon;

	Transform tempTransform;

	public PlaySounds pSounds;

	/// <summary>
	/// Both start as true, but OnEnable overwrites them from PlayerPrefs before the first Update
	/// reads them.
	/// </summary>
	bool music_b = true;
	bool sound_b = true;

	public Transform button1;
	public Transform button2;
	public Transform button3;


	void OnEnable () {

		// NOTIFY defaults to "FALSE", so with no stored value notifications show as off; child 1
		// of notOnOF is active exactly when notify is true, here and in Update.
		string n = PlayerPrefs.GetString("NOTIFY", "FALSE");
		if (n == "FALSE"){
			notOnOF.GetChild(1).gameObject.SetActive(false);
			notOnOF.GetChild(0).gameObject.SetActive(true);
			notOnOFIcon.GetChild(0).gameObject.SetActive(true);
			notify = false;
		} 
		else {
			notOnOF.GetChild(1).gameObject.SetActive(true);
			notOnOF.GetChild(0).gameObject.SetActive(false);
			notOnOFIcon.GetChild(0).gameObject.SetActive(false);
			notify = true;
		}

		// SOUND defaults to "TRUE", and any other stored value counts as off; icon children 1 and
		// 2 are swapped so that exactly one of them is active.
		string s = PlayerPrefs.GetString("SOUND", "TRUE");
		if (s == "TRUE") {
			soundOnOF.GetChild(1).gameObject.SetActive(false);
			soundOnOF.GetChild(0).gameObject.SetActive(true);
			soundOnOFIcon.GetChild(1).gameObject.SetActive(true);
			soundOnOFIcon.GetChild(2).gameObject.SetActive(false);
			sound_b = true;
		} 
		else {
			soundOnOF.GetChild(1).gameObject.SetActive(true);
			soundOnOF.GetChild(0).gameObject.SetActive(false);
			soundOnOFIcon.GetChild(1).gameObject.SetActive(false);
			soundOnOFIcon.GetChild(2).gameObject.SetActive(true);
			sound_b = false;
		}

		// Music uses the key SOUND1 and, unlike the other two toggles, writes its value back, so
		// any stored value other than "TRUE" is normalised to "FALSE".
		string m = PlayerPrefs.GetString("SOUND1", "TRUE");
		if (m == "TRUE") {
			musOnOF.GetChild(1).gameObject.SetActive(false);
			musOnOF.GetChild(0).gameObject.SetActive(true);
			musOnOFIcon.GetChild(1).gameObject.SetActive(false);
			music_b = true;
			PlayerPrefs.SetString("SOUND1", "TRUE");
		} 
		else {
			musOnOF.GetChild(1).gameObject.SetActive(true);
			musOnOF.GetChild(0).gameObject.SetActive(false);
			musOnOFIcon.GetChild(1).gameObject.SetActive(true);
			music_b = false;
			PlayerPrefs.SetString("SOUND1", "FALSE");
		}

		// IconID indexes sprites directly, so it must lie in 0..sprites.Length - 1 or this throws
		// IndexOutOfRangeException.
		flagHolder.GetComponent<SpriteRenderer>().sprite = sprites[PlayerPrefs.GetInt("IconID", 0)];
	}

	void Update () {

		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Reset on each press so that only a release over the same collider as the press
			// counts as a click.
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
				// A drag that ends on a different object does nothing. The checks below are
				// separate ifs, so the hit is compared against every button.
				if (hit.transform == tempTransform){

					if (hit.transform == backButton){
						// Opened from pause: restore the pause menu and game screen and clear the
						// flag, so a later visit from the start menu goes back there.
						if (SettingsFromPause.settingsFromPause){
							SettingsFromPause.settingsFromPause = false;
							pauseMenu.gameObject.SetActive(true);
							gameScreen.gameObject.SetActive(true);
							CloseLayouts.showedLayout[3] = true;
						}
						else{
						startMenuLayout.gameObject.SetActive(true);
						CloseLayouts.showedLayout[0] = true;
						}

						settingsMenuLayout.gameObject.SetActive(false);
						CloseLayouts.showedLayout[2] = false;
						
					}

					// button1 is a second collider that toggles notifications the same way.
					if (hit.transform == notification || hit.transform == button1){
						if (!notify){
							notOnOF.GetChild(1).gameObject.SetActive(true);
							notOnOF.GetChild(0).gameObject.SetActive(false);
							notOnOFIcon.GetChild(0).gameObject.SetActive(false);
							notify = true;
							PlayerPrefs.SetString("NOTIFY", "TRUE");
						}
						else{
							notOnOF.GetChild(1).gameObject.SetActive(false);
							notOnOF.GetChild(0).gameObject.SetActive(true);
							notOnOFIcon.GetChild(0).gameObject.SetActive(true);
							notify = false;
							PlayerPrefs.SetString("NOTIFY", "FALSE");
						}
					}


					// Turning music off calls ZustaviZvuk with both 0 and 1; turning it on calls
					// PustiZvuk with 1 when the menu was opened from pause and with 0 otherwise.
					if (hit.transform == music || hit.transform == button2){
						
						if (music_b) {
							musOnOF.GetChild(1).gameObject.SetActive(true);
							musOnOF.GetChild(0).gameObject.SetActive(false);
							musOnOFIcon.GetChild(1).gameObject.SetActive(true);
							music_b = false;
							pSounds.ZustaviZvuk(0);
							pSounds.ZustaviZvuk(1);
							PlayerPrefs.SetString("SOUND1", "FALSE");
						} else {
							musOnOF.GetChild(1).gameObject.SetActive(false);
							musOnOF.GetChild(0).gameObject.SetActive(true);
							musOnOFIcon.GetChild(1).gameObject.SetActive(false);
							music_b = true;
							if (SettingsFromPause.settingsFromPause){
								pSounds.PustiZvuk(1);
							}
							else{
								pSounds.PustiZvuk(0);
							}
							PlayerPrefs.SetString("SOUND1", "TRUE");
						}
					}

					// Only the stored preference and the visuals change here; this toggle makes no
					// PlaySounds call.
					if (hit.transform == sound || hit.transform == button3) {
					
						if (sound_b) {
							soundOnOF.GetChild(1).gameObject.SetActive(true);
							soundOnOF.GetChild(0).gameObject.SetActive(false);
							soundOnOFIcon.GetChild(1).gameObject.SetActive(false);
							soundOnOFIcon.GetChild(2).gameObject.SetActive(true);
							sound_b = false;
							PlayerPrefs.SetString("SOUND", "FALSE");
						} else {
							soundOnOF.GetChild(1).gameObject.SetActive(false);
							soundOnOF.GetChild(0).gameObject.SetActive(true);
							soundOnOFIcon.GetChild(1).gameObject.SetActive(true);
							soundOnOFIcon.GetChild(2).gameObject.SetActive(false);
							sound_b = true;
							PlayerPrefs.SetString("SOUND", "TRUE");
						}
					}

					if (hit.transform == facebook){
						// AndroidJavaClass needs the Android runtime, so the call is skipped in
						// the Editor; the using blocks release the Java references after LikeGame
						// is invoked on the current activity.
						if (!Application.isEditor){
							using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
									jo.Call("LikeGame");
								}
							}
						}
					}

					// About and language each replace the settings panel with their own screen and
					// set showedLayout 12 and 11 respectively.
					if (hit.transform == about){
						aboutScreen.gameObject.SetActive(true);
						settingsMenuLayout.gameObject.SetActive(false);
						CloseLayouts.showedLayout[2] = false;
						CloseLayouts.showedLayout[12] = true;
					}

					if (hit.transform == moreApps){
						if (!Application.isEditor){
							using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
									jo.Call("moreApps");
								}
							}
						}
					}

					if (hit.transform == rateApp){
						if (!Application.isEditor){
							using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
									jo.Call("rate_app");
								}
							}
						}
					}

					if (hit.transform == language){
						languageScreen.gameObject.SetActive(true);
						settingsMenuLayout.gameObject.SetActive(false);
						CloseLayouts.showedLayout[2] = false;
						CloseLayouts.showedLayout[11] = true;
					}

					// Shows howToPlayExtraScreen and marks showedLayout 18 in place of the
					// settings panel.
					if (hit.transform == howToPlay){
						settingsMenuLayout.gameObject.SetActive(false);
						CloseLayouts.showedLayout[2] = false;

						howToPlayExtraScreen.gameObject.SetActive(true);
						CloseLayouts.showedLayout[18] = true;

					}
				}
			}
			// Runs on every release and logs the hit transform, or null when the ray missed.
			Debug.Log (hit.transform);
		}

	
	}
}
