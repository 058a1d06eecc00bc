/*
 * Button press feedback at a larger size: 1.25 at rest and 1.15 while pressed on the button. It is
 * driven by main-camera raycasts on mouse down and mouse up.
 */
using UnityEngine;

public class AnimateButtonClicksQuickFix : MonoBehaviour {

    public Transform objectForClick;

    private float z;

    private Transform tempTransform;

    void OnEnable()
    {
        // Captured each time the object is enabled and used for the resting and pressed z; the
        // release paths below write a z of 1 instead.
        z = objectForClick.localScale.z;

        objectForClick.localScale = new Vector3(1.25f, 1.25f, z);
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
                if (hit.transform != null)
                {
                    tempTransform = hit.transform;

                    if (objectForClick == tempTransform)
                    {
                        objectForClick.localScale = new Vector3(1.15f, 1.15f, z);
                    }
                        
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
                    if (objectForClick == hit.transform)
                    {
                        objectForClick.localScale = new Vector3(1.25f, 1.25f, 1);
                    }
                }
                    
            }

            // Any release, on or off the button, returns x and y to 1.25.
            objectForClick.localScale = new Vector3(1.25f, 1.25f, 1);

        }
    }
}
