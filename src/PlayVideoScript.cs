/*
 * Runs the watch-video step before a new game. A press and release on the video button swap layout
 * flags 8 and 0 and stop sound 0. Outside the editor, it also asks the current Android activity to
 * check for video ads. The answer comes back through VideoAdsChecked or VideoWatchReward. Both
 * reward paths set five games left, save that count, hide the video screen and call newGamwe to
 * switch to the game screen.
 */
using UnityEngine;

public class PlayVideoScript : MonoBehaviour {

	public Transform watchVideoButton;
	public Transform watchVideoScreen;
	public Transform startMenu;
	public Transform gameScreen;
	private Transform tempTransform;
	public PlaySounds pSounds;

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
				if (hit.transform == tempTransform && hit.transform == watchVideoButton) {
					Debug.Log("KLIKNUO NA WATCH HELLYEA!!!");
					CloseLayouts.showedLayout[8] = false;
					CloseLayouts.showedLayout[0] = true;
					pSounds.ZustaviZvuk(0);
					// Skipped in the editor, where there is no Android activity to call.
					if (!Application.isEditor)
					{
						using (AndroidJavaClass adJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
						{
							using (AndroidJavaObject adJavaObject = adJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
							{
								adJavaObject.Call("CheckVideoAds"); 
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Compares arg against two fixed strings. The first asks the activity to show the ad, and the
	/// second grants the games at once. Any other value does nothing.
	/// </summary>
	public void VideoAdsChecked(string arg) {
		if (arg == "ima") {
			Debug.Log("IMA VIDEO");
			if (!Application.isEditor)
			{
				using (AndroidJavaClass adJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using (AndroidJavaObject adJavaObject = adJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						adJavaObject.Call("ShowVideoAd"); 
					}
				}
			}
		}
		if (arg == "sadsad") {
			TimeToWait.gamesLeftToPlay = 5;
			// Stored in PlayerPrefs so the count outlasts an app restart.
			PlayerPrefs.SetInt("LEFTTOPLAY",TimeToWait.gamesLeftToPlay);
			Debug.Log("GAMES LEFT TO PLAY " + 5 + " VideoAdsChecked = sadsad");
			
			watchVideoScreen.gameObject.SetActive(false);
			
			newGamwe();
		}
	}
	/// <summary>
	/// Grants the games whatever arg holds.
	/// </summary>
	public void VideoWatchReward(string arg){
		TimeToWait.gamesLeftToPlay = 5;
		PlayerPrefs.SetInt("LEFTTOPLAY",TimeToWait.gamesLeftToPlay);
		Debug.Log("GAMES LEFT TO PLAY " + 5 + " VideoWatchReward");

		watchVideoScreen.gameObject.SetActive(false);

		newGamwe ();
	}
	void newGamwe(){
		startMenu.gameObject.SetActive(false);
		gameScreen.gameObject.SetActive(true);
		MainScript.backFromGame = false;
		CloseLayouts.showedLayout[1] = true;
		CloseLayouts.showedLayout[0] = false;
		Statics.s_P2 = true;
		Statics.s_P1 = false;
		MainScript.player1 = true;
		MainScript.player2 = false;
		FinalAnswersEditText.s_playerTryedToAnswer = false;
		Click.s_playerOpendSingleField = false;
		// Both keys are zeroed here, while RematchMultiplayer writes 1 or 2 to Rematch before
		// reloading the scene.
		PlayerPrefs.SetInt ("Rematch", 0);
		PlayerPrefs.SetInt ("NewGame", 0);
	}
}
