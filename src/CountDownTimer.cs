/*
 * Watches for a tap on the test transform and disables its BoxCollider the first time, so later
 * raycasts pass through that object. A tap is a left-button press and release whose raycasts hit
 * the same transform. The transform hit on press is stored in tempTransform, which is reset to
 * null on each press.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDownTimer : MonoBehaviour
{

    public Transform test;
    void Start()
    {
        
    }



    private Transform tempTransform;

    // Update is called once per frame
    void Update()
    {
       
        if (Input.GetMouseButtonDown(0))
        {

            Ray laserFromCamera = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit rayHitPoint;


            tempTransform = null;
            if (Physics.Raycast(laserFromCamera, out rayHitPoint))
            {
                if (rayHitPoint.transform != null)
                {
                    tempTransform = rayHitPoint.transform;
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

                    if(LaserHit.transform == test)
                    {
                        // The enabled check makes later taps do nothing; once disabled, the
                        // collider can no longer be hit by this raycast anyway.
                        if(test.GetComponent<BoxCollider>().enabled)
                        {
                            test.GetComponent<BoxCollider>().enabled = false;
                        }
                    }


                 }


                }

            }

    }



}
