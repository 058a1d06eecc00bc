/*
 * Runs the "do you like this game" dialog, where a tap on exit, yes or no hides the dialog. A tap
 * is a left-button press and release whose raycasts hit the same transform. Exit returns the flags
 * to the game layout. Yes shows yesQuad and marks layout 10; no shows noQuad and marks layout 9.
 */
using UnityEngine;

public class DoULikeThisGame : MonoBehaviour {

    public Transform exitButton;
    public Transform doYouLikeThisGameLayout;

    public Transform _yes;
    public Transform yesQuad;

    public Transform _no;
    public Transform noQuad;

    void Start()
    {

    }

    private Transform tempTransform;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray cameraRay = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit LaserHit;

            tempTransform = null;
            if (Physics.Raycast(cameraRay, out LaserHit))
            {
                if (LaserHit.transform != null)
                {
                    tempTransform = LaserHit.transform;
                }
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray CameraRay = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit LaserHit;


            if (Physics.Raycast(CameraRay, out LaserHit))
            {
                if (LaserHit.transform == tempTransform)
                {
                    // Sets the game layout flag (1) so that Escape handling resumes from the game
                    // screen.
                    if(LaserHit.transform == exitButton)
                    {
                        doYouLikeThisGameLayout.gameObject.SetActive(false);
                        CloseLayouts.showedLayout[7] = false;
                        CloseLayouts.showedLayout[1] = true;

                    }

                    // Flag 1 is cleared because CloseLayouts tests index 1 before 9 and 10. If it
                    // stayed true, Escape would open the quit dialog instead of closing the
                    // follow-up screen.
                    if (LaserHit.transform == _yes)
                    {
                        doYouLikeThisGameLayout.gameObject.SetActive(false);
                        yesQuad.gameObject.SetActive(true);
                        CloseLayouts.showedLayout[10] = true;
                        CloseLayouts.showedLayout[7] = false;
                        CloseLayouts.showedLayout[1] = false;


                    }

                    if (LaserHit.transform == _no)
                    {
                        doYouLikeThisGameLayout.gameObject.SetActive(false);
                        noQuad.gameObject.SetActive(true);
                        CloseLayouts.showedLayout[9] = true;
                        CloseLayouts.showedLayout[7] = false;
                        CloseLayouts.showedLayout[1] = false;
                    }
                }
            }
        }
       
    }
}
