/*
 * Opens a board field when the player taps the button assigned to dugmel, and updates the shared
 * game state for it. Update treats a tap as a left-button press and release whose raycasts hit the
 * same transform. OtvoriPolje then works out the quadrant from this object's name and updates
 * MainScript and FinalAnswersEditText statics. The static s_playerOpendSingleField gate is shared
 * by every Click instance.
 */
using UnityEngine;

public class Click : MonoBehaviour 
{

    public Transform dugmel;
    public GameObject obj1;
    public GameObject obj2;
    /// <summary>
    /// One flag per quadrant: index 0 Left Upper, 1 Right Upper, 2 Left Lower, 3 Right Lower. It is
    /// set when a field whose name contains that text is opened.
    /// </summary>
    public static bool[] s_atLeastOneOpened;
    public static int s_openedFields;
    public Transform field;
    public PlaySounds pSounds;

    private Transform tempTransform;

    bool pera;

    void Start()
    {
        // The array is static, so each Click's Start replaces it with a fresh all-false array,
        // discarding flags set earlier.
        s_atLeastOneOpened = new bool[4];
        s_atLeastOneOpened[0] = false;
        s_atLeastOneOpened[1] = false;
        s_atLeastOneOpened[2] = false;
        s_atLeastOneOpened[3] = false;
    }

    void Update()
    {
        
        if (Input.GetMouseButtonDown(0))
        {
            Ray CameraRay = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit LaserHit;

            // Cleared on every press so that a press on empty space cannot match a stale hit when
            // the button is released.
            tempTransform = null;
            if (Physics.Raycast(CameraRay, out LaserHit))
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
                // A press on one object and a release on another is ignored.
                if (LaserHit.transform == tempTransform) {

                    if (LaserHit.transform == dugmel)
                    {
                        // After the first open, further taps on dugmel are ignored by every
                        // instance, because the flag is static and nothing in this class sets it
                        // back to false.
                        if (!s_playerOpendSingleField)
                            OtvoriPolje();
                        s_playerOpendSingleField = true;
                    }
            
                }
            }
        }
    }

    public static bool s_playerOpendSingleField = false;

    public void OtvoriPolje()
    {
        // If obj1 is inactive, the whole open is skipped, including the collider change and the
        // counters.
        if (obj1.activeInHierarchy == true)
        {
            // Each name check is a separate if, so a name that matches no quadrant still opens the
            // field but changes no MainScript.s_maxPoints entry.
            if(transform.name.Contains("Left Upper"))
            {
                Debug.Log("Left upper uso ovde");
                MainScript.s_maxPoints[0]--;
                s_atLeastOneOpened[0] = true;
                Debug.Log("Left upper uso ovde kraj");
            }

            if (transform.name.Contains("Right Upper"))
            {
                MainScript.s_maxPoints[1]--;
                s_atLeastOneOpened[1] = true;
            }

            if (transform.name.Contains("Left Lower"))
            {
                MainScript.s_maxPoints[2]--;
                s_atLeastOneOpened[2] = true;
            }

            if (transform.name.Contains("Right Lower"))
            {
                MainScript.s_maxPoints[3]--;
                s_atLeastOneOpened[3] = true;
            }


            // Hides the first child and shows the second. Disabling the BoxCollider stops later
            // raycasts from hitting this field, so it cannot be opened twice.
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
            transform.GetComponent<BoxCollider>().enabled = false;
            
            if(Statics.s_P1)
                s_openedFields++;

            if (Statics.s_P2)
                FinalAnswersEditText.s_playerTryedToAnswer = false;



            // GetString returns "TRUE" when the SOUND key is missing, so sound plays unless it has
            // been stored as something else.
            if (PlayerPrefs.GetString("SOUND", "TRUE") == "TRUE")
                pSounds.PustiZvuk(4);

            MainScript.fieldsOpenedinRandomFunction++;
        }


        
    }
}
