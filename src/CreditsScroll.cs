/*
 * Handles the back and exit buttons of the privacy policy screen with a tap: a press and release
 * whose raycasts hit the same transform. Both buttons update CloseLayouts.showedLayout to match
 * the screens they activate, so Escape handling continues from the right layout. On press it also
 * records the starting Y position and a millisecond timestamp.
 */
using UnityEngine;

public class CreditsScroll : MonoBehaviour
{

    float mouseStartY;
    float mouseStartYslide;
    float mouseCurrentY;
    float mouseEndY;
    float changedPosition;

    long keyDown;
    long keyUp;
    float time;
    bool keyPressed;


    public Transform backButton;
    public Transform exitButton;
    public Transform startMenuScreen;
    public Transform policyPrivacyScreen;
    public Transform aboutScreen;
    public Transform pauseMenu;
    public Transform gameScreen;

    // Use this for initialization
    void Start()
    {

    }




    float speed;

    // Update is called once per frame
    void Update()
    {
       

        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            mouseStartY = Input.mousePosition.y;
            mouseStartYslide = Input.mousePosition.y;
            // DateTime ticks are 100 ns units, and TicksPerMillisecond is 10000, so for example
            // 25,000,000 ticks become 2500 ms.
            keyDown = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond;
            keyPressed = true;

            Ray CameraRay = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit LaserHit;

            tempTransform = null;
            if (Physics.Raycast(CameraRay, out LaserHit))
            {
                if (LaserHit.transform != null)
                {
                    tempTransform = LaserHit.transform;
                }
            }
        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            Ray CameraRay = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit LaserHit;

            if (Physics.Raycast(CameraRay, out LaserHit))
            {
                if (LaserHit.transform == tempTransform)
                {
                    // Back hides the privacy screen and shows about. It marks about (12) as shown
                    // and clears credits (14), the flags CloseLayouts.Update tests.
                    if (LaserHit.transform == backButton)
                    {
                        policyPrivacyScreen.gameObject.SetActive(false);
                        aboutScreen.gameObject.SetActive(true);
                        CloseLayouts.showedLayout[12] = true;
                        CloseLayouts.showedLayout[14] = false;
                        
                    }

                    // Exit returns to the pause menu over the game if settings were opened from
                    // pause, clearing that flag; otherwise it returns to the start menu. The
                    // privacy screen is hidden in both cases.
                    if(LaserHit.transform == exitButton)
                    {
                        if (SettingsFromPause.settingsFromPause)
                        {
                            SettingsFromPause.settingsFromPause = false;
                            pauseMenu.gameObject.SetActive(true);
                            gameScreen.gameObject.SetActive(true);
                            CloseLayouts.showedLayout[3] = true;
                            CloseLayouts.showedLayout[14] = false;
                            
                        }
                        else
                        {
                            startMenuScreen.gameObject.SetActive(true);
                            CloseLayouts.showedLayout[0] = true;
                            CloseLayouts.showedLayout[14] = false;
                        }
                        policyPrivacyScreen.gameObject.SetActive(false);

 
                    }


                }
            }
        }

    }

    private Transform tempTransform;
}
