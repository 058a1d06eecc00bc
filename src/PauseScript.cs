/*
 * Pauses the game when a press and a release both land on the pause button. It sets the time scale
 * to 0, so time-driven movement stops while Update keeps running, and shows the pause screen. It
 * also marks layout 3 shown and layout 1 hidden, and sets HomeExitScript.s_calledFromPause.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

	public Transform pauseButton;
	public Transform pauseScreen;
	public GameObject something;
	private Transform tempTransform;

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
				if (hit.transform == tempTransform && hit.transform == pauseButton) {
					HomeExitScript.s_calledFromPause = true;
					Time.timeScale = 0;
					pauseScreen.gameObject.SetActive (true);
					CloseLayouts.showedLayout[3] = true;
					CloseLayouts.showedLayout[1] = false;
				}
			}
		}
	}
}
