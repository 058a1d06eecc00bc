/*
 * Runs the language screen: Start dims every language icon except the one named like the saved
 * "language" preference, and a click (press and release on the same collider) either leaves via
 * the back or exit button or selects a new icon. Selecting saves the choice, raises the static
 * changedLanguagge flags, which NewGame clears, and swaps the logo.
 */
using UnityEngine;

public class MakeIconsNice : MonoBehaviour {
	public Transform languageScreen;
	public Transform settingsScreen;
	public Transform backButton;
	public Transform exitButton;
	public Transform startMenuLayout;
	public Transform pauseMenu;
	public Transform gameScreen;
	public Transform[] languageIcon;
	/// <summary>
	/// Index into languageIcon of the currently bright icon; stays 0 when no icon name matches the
	/// saved language.
	/// </summary>
	private int changed;
    public static bool changedLanguagge1 = false;
	public static bool changedLanguagge2 = false;
	public static bool changedLanguagge = false;
	public Sprite[] logo;
	public Transform logoHolder;
	
	void Start(){
		for (int i = 0; i < languageIcon.Length; ++i) {
			// Both child sprites of each non-matching icon drop to half alpha; "Engleski" is the
			// name used when no preference is stored.
			if(languageIcon[i].transform.name != PlayerPrefs.GetString ("language", "Engleski")){
				languageIcon[i].GetChild(0).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0.5f);
				languageIcon[i].GetChild(1).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0.5f);
			} else {
				changed = i;
			}
		}
	}

	public Bounds OrthographicBounds(Camera camera) 
	{
		float screenAspect = (float)Screen.width / (float)Screen.height;
		float cameraHeight = camera.orthographicSize * 2;
		Bounds bounds = new Bounds(camera.transform.position,new Vector3(cameraHeight * screenAspect, cameraHeight, 0));
		return bounds;
	}

	private Transform tempTransform;
	void Update(){
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Cleared on every press so a release acts only on the collider the press hit; a press
			// on empty space leaves it null and no release matches.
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
					if(hit.transform == backButton){
						languageScreen.gameObject.SetActive(false);
						settingsScreen.gameObject.SetActive(true);
						CloseLayouts.showedLayout[2] = true;
						CloseLayouts.showedLayout[11] = false;
					}
					if(hit.transform == exitButton){
						// Returns to the pause menu and game screen when opened from pause,
						// consuming that flag, otherwise to the start menu; layout slot 11 is
						// cleared either way.
						if(SettingsFromPause.settingsFromPause == true){
							SettingsFromPause.settingsFromPause = false;
							pauseMenu.gameObject.SetActive(true);
							gameScreen.gameObject.SetActive(true);
							CloseLayouts.showedLayout[3] = true;
							CloseLayouts.showedLayout[11] = false;

						} else {
							startMenuLayout.gameObject.SetActive(true);
							CloseLayouts.showedLayout[0] = true;
							CloseLayouts.showedLayout[11] = false;
						}
						languageScreen.gameObject.SetActive(false);
					}
					for (int i = 0; i < languageIcon.Length; ++i) {
						// Clicking the already selected icon does nothing; otherwise the new icon
						// goes to full alpha, the old one to half, and changed moves to i.
						if(hit.transform == languageIcon[i] && i != changed){
							languageIcon[i].GetChild(0).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1);
							languageIcon[i].GetChild(1).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1);
							languageIcon[changed].GetChild(0).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0.5f);
							languageIcon[changed].GetChild(1).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0.5f);

							changed = i;

							PlayerPrefs.SetString("language", languageIcon[i].transform.name);
							PlayerPrefs.SetString ("LanguageChanged", "TRUE");
							PlayerPrefs.SetInt("IconID", i);
							changedLanguagge = true;
							changedLanguagge1 = true;
							changedLanguagge2 = true;
							// Reads back the value just stored, so t equals i; logo needs an entry
							// for every icon index.
							int t = PlayerPrefs.GetInt ("IconID", 0);

							logoHolder.GetComponent<SpriteRenderer>().sprite = logo[t];
						}
					}
				}
			}
		}
	}
}
