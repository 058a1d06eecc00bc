/*
 * Handles the continue button on the ad screen. Start shows the logo chosen by the IconID
 * preference. A press and release on contButton opens the tutorial while the Tuta preference is
 * unset. Otherwise it asks the Android activity for an interstitial, hides admobScreen, shows
 * gameScreen and stores the current time.
 */
using UnityEngine;


public class ShowAdMobCommertial : MonoBehaviour {

	public Transform contButton;

	public Transform gameScreen;
	public Transform admobScreen;
	public Transform tuorialScreen;

	public Sprite[] logo;
	public Transform logoHolder;

	Transform tempTransform;

	// Use this for initialization
	void Start () {

		int index = PlayerPrefs.GetInt("IconID", 0);
		logoHolder.GetComponent<SpriteRenderer>().sprite = logo[index];
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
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

					if (hit.transform == contButton){
						// GetString returns "omg" when the key is missing, so this branch keeps
						// running until another value is stored under Tuta.
						if (PlayerPrefs.GetString("Tuta", "omg") == "omg"){
						gameScreen.gameObject.SetActive(false);
						tuorialScreen.gameObject.SetActive(true);
						CloseLayouts.showedLayout[0] = false;
						}						
						else{
						// Skipped in the Editor, where no Android activity exists; the screen
						// switch below still happens.
						if (!Application.isEditor){
							using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
									jo.Call("CallCommercials", "INTERSTITIAL_ON_SHARE");
								}
							}
						}
						admobScreen.gameObject.SetActive(false);
						gameScreen.gameObject.SetActive(true);

						// DateTime.Ticks counts 100-nanosecond units, so dividing by 10000 stores
						// the local time in milliseconds, as a string.
						PlayerPrefs.SetString("CommertialTimeToWait", (System.DateTime.Now.Ticks / 10000).ToString());
					

					
					}
					}
				}
			}
		}

	
	}
}
