/*
 * Press feedback with a resting scale of 0.7 and a pressed scale of 0.6: a mouse down on the
 * button's collider shrinks it, and every mouse up restores it.
 */
using UnityEngine;

public class AnimateButtonClicksQuickFix2 : MonoBehaviour {

    public Transform objectForClick;

    private float z;

    private Transform tempTransform;

    void OnEnable()
    {
        z = objectForClick.localScale.z;
        // Enabling always restarts at the resting size with the captured z, so a button disabled
        // mid-press comes back unpressed.
        objectForClick.localScale = new Vector3(0.7f, 0.7f, z);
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
                        objectForClick.localScale = new Vector3(0.6f, 0.6f, z);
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
                        // A release sets z to 1, not the value captured in OnEnable; for a button
                        // whose authored z is 1, the two agree.
                        objectForClick.localScale = new Vector3(0.7f, 0.7f, 1);
                    }
                }

            }

            objectForClick.localScale = new Vector3(0.7f, 0.7f, 1);

        }
    }
}
