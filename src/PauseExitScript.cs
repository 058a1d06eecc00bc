/*
 * Leaves the pause screen when either its exit button or its resume button is clicked, and both
 * buttons do the same thing. A click counts only when press and release hit the same button.
 */
using UnityEngine;

public class PauseExitScript : MonoBehaviour {

	public Transform exitButton;
	public Transform resumeButton;
	public Transform pauseScreen;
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
			if (Physics.Raycast (ray, out hit))   {
				if (hit.transform == tempTransform) {
					if(hit.transform == exitButton || hit.transform == resumeButton)
					{
						// Setting the time scale back to 1 undoes the freeze that PauseScript
						// applies, and layout flags 3 and 1 are swapped back.
						Time.timeScale = 1;
						AudioListener.volume = 1;
						pauseScreen.gameObject.SetActive(false);
						CloseLayouts.showedLayout[3] = false;
						CloseLayouts.showedLayout[1] = true;
						HomeExitScript.s_calledFromPause = false;
					}
				}
			}
		}
	}
}
