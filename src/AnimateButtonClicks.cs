/*
 * Press feedback for one button: after a press on its collider it sits at 0.9 in x and y while the
 * mouse is held, and any release returns it to 1. Its z keeps the authored value.
 */
using UnityEngine;

public class AnimateButtonClicks : MonoBehaviour {

    public Transform objectForClick;
    private float x;
    private float y;
    private float z;

    private Transform tempTransform = null;

    void OnEnable()
    {
        // z is read from the authored scale so that neither the resting nor the pressed scale
        // changes depth; x and y are set to 1 just below.
        x = objectForClick.localScale.x;
        y = objectForClick.localScale.y;
        z = objectForClick.localScale.z;

        objectForClick.localScale = new Vector3(1, 1, z);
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

                    if (objectForClick == tempTransform)
                    {
                        objectForClick.localScale = new Vector3(0.9f, 0.9f, z);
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
                if(hit.transform == tempTransform)
                {
                    if (objectForClick == hit.transform)
                    {
                        objectForClick.localScale = new Vector3(1, 1, z);
                    }
                }
            }

            // Runs on every release, so a press that drags off the button still restores full
            // size.
            objectForClick.localScale = new Vector3(1, 1, z);

        }
    }
}
