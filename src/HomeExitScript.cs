/*
 * Handles the cancel button on the quit-match screen. A tap counts only when press and release hit
 * the same object. It restores Time.timeScale to 1, hides the screen and clears showedLayout[16],
 * then uses s_calledFromPause to decide whether to set showedLayout[1] or to reopen pauseScreen
 * with showedLayout[3] set and [1] cleared.
 */
using UnityEngine;
using ArabicSupport;

public class HomeExitScript : MonoBehaviour
{
	public Transform cancelButton;
	public Transform quitMatchScreen;
    public Transform pauseScreen;
    /// <summary>
    /// Static flag that chooses where cancel returns; this class only reads it.
    /// </summary>
    public static bool s_calledFromPause=false;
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
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit) && hit.transform == tempTransform)
			{
				if(hit.transform == cancelButton)
				{  
					// Time resumes in both branches, including a return to the pause screen.
					Time.timeScale=1;
					if(s_calledFromPause==false)
						{

					    quitMatchScreen.gameObject.SetActive(false);
                            CloseLayouts.showedLayout[16] = false;
                            CloseLayouts.showedLayout[1] = true;
					}
					
                    if (s_calledFromPause == true)
                    {
                        
                        quitMatchScreen.gameObject.SetActive(false);
                        pauseScreen.gameObject.SetActive(true);
                        CloseLayouts.showedLayout[16] = false;
                        CloseLayouts.showedLayout[3] = true;
                        CloseLayouts.showedLayout[1] = false;
                           
                    }
					
				}
			}
		}
	}
}
