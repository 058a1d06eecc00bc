/*
 * Closes the instruction screen when either the back or the exit button is tapped, with a tap
 * counted only when press and release hit the same object. Both buttons do the same thing: they
 * show howToSetScreen and set showedLayout[18] true and [19] false, the reverse of the flag change
 * HowToPlayExtra makes when it opens instructions.
 */
using UnityEngine;
using ArabicSupport;

public class InstructionScript : MonoBehaviour 
{
	public Transform backButton;
	public Transform exitButton;
	public Transform instructionScreen;
	public Transform howToSetScreen;
    public Transform startMenuScreen;
    private Transform tempTransform;
	private Ray ray;
	private RaycastHit hit;
	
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
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit) && hit.transform == tempTransform)
            {
                if (hit.transform == backButton)
                {
                    instructionScreen.gameObject.SetActive(false);
                    howToSetScreen.gameObject.SetActive(true);
				
                    CloseLayouts.showedLayout[18] = true;
                    CloseLayouts.showedLayout[19] = false;
                }
            
                if (hit.transform == exitButton)
                {
                    instructionScreen.gameObject.SetActive(false);
                    howToSetScreen.gameObject.SetActive(true);
				
                    CloseLayouts.showedLayout[18] = true;
                    CloseLayouts.showedLayout[19] = false;
                }
            }
        }
	}
}
