/*
 * Gives a back button press feedback: it shrinks from 0.6 to 0.5 while the mouse is held after a
 * press on it, and returns to 0.6 on release. Hits are found by raycasts from the main camera.
 */
using UnityEngine;

public class AnimateBackButtonClicks : MonoBehaviour {

    public Transform objectForClick;

    private Transform tempTransform;

    void OnEnable()
    {
        // Resets the resting size each time the object is enabled, so a press cut short by
        // disabling does not persist.
        objectForClick.localScale = new Vector3(0.6f, 0.6f, 1);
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
                        objectForClick.localScale = new Vector3(0.5f, 0.5f, 1);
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
                        objectForClick.localScale = new Vector3(0.6f, 0.6f, 1);
                    }
                }
            }

            // Runs on every release, even one off the button or over nothing, and restores 0.6.
            objectForClick.localScale = new Vector3(0.6f, 0.6f, 1);

        }
    }
}
