/*
 * Opens the quit-match confirmation when the home button is clicked, counting a click only when
 * the press and the release raycast to the same collider.
 */
using UnityEngine;

public class AskBeforeHomeScript : MonoBehaviour {

    public Transform homeButton;
    public Transform quitMatchScreen;
    public Transform pauseScreen;

    private Transform tempTransform;
    // Use this for initialization
    void Start () {
	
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
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == tempTransform)
          
                {
                  if(hit.transform == homeButton)
                    {
                        // A timeScale of 0 stops time-scaled gameplay behind the dialog; Update
                        // keeps polling input because it runs every frame whatever the timeScale.
                        Time.timeScale = 0;
                        quitMatchScreen.gameObject.SetActive(true);

                        CloseLayouts.showedLayout[1] = false;
                        CloseLayouts.showedLayout[16] = true;

                        // If the home button was reached from the pause menu, that menu is hidden
                        // and its flag 3 is cleared, so only the confirmation stays open.
                        if (HomeExitScript.s_calledFromPause)
                        {
                            pauseScreen.gameObject.SetActive(false);
                            CloseLayouts.showedLayout[3] = false;
                        }
                    }
                }
            }

        }
    }

}
