/*
 * Runs the yes/no exit confirmation that is opened from the start screen, with a tap being a
 * left-button press and release whose raycasts hit the same transform. Yes stores exit data in
 * PlayerPrefs, calls into the Android activity outside the editor, and quits. No hides the dialog
 * and restores the start layout flag so Escape works from the main screen again.
 */
using UnityEngine;

public class ExitGameScript : MonoBehaviour
{
    public Transform yes;
    public Transform no;

    void Start()
    {
    }
   
    bool tmp;

    public Transform exitGameScreen;

    private Transform tempTransform;





    void Update()
    {
        if(Input.GetMouseButtonDown(0))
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
                if (LaserHit.transform == tempTransform)
            {
                
                if (LaserHit.transform == yes)
                {
                  

                    PlayerPrefs.SetInt("Rematch", 0);
                    PlayerPrefs.SetInt("NewGame", 0);
                    // Stores the exit time as milliseconds since DateTime's epoch, written as a
                    // decimal string.
                    PlayerPrefs.SetString("TIME_OF_EXIT", (System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond).ToString());

                    tmp = true;

                    // The Android Java bridge is skipped in the editor. The using blocks dispose
                    // the Java class and activity references once the call returns.
                    if (!Application.isEditor)
                    {
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        using (var obj = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            // Calls the Java method makeNotificationFromUnity on the current Unity
                            // activity, passing tmp, which is true at this point.
                            obj.Call("makeNotificationFromUnity", tmp);
                        }
                    }

                    PlayerPrefs.SetString("FirstTime", "true");
                    Application.Quit();

                }


                if (LaserHit.transform == no)
                {
                  
                    // Undoes what Escape on the start layout did in CloseLayouts: flag 15 off and
                    // flag 0 on.
                    exitGameScreen.gameObject.SetActive(false);
                    CloseLayouts.showedLayout[0] = true;
                    CloseLayouts.showedLayout[15] = false;
                }
            }

        }


    }
   
}
