/*
 * Handles taps on a panel with exit and rate buttons. A press stores the collider under the
 * pointer, and a release acts only if a raycast hits that same collider. Both buttons move the
 * panel by (-20, -50, 0) and set CloseLayouts.showedLayout[9] to false and [1] to true. The rate
 * button also calls rate_app on the Android activity.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaveAComment : MonoBehaviour {

    public Transform exitButton;
    public Transform leaveAComment;
    public Transform rateButton;


    private Transform tempTransform;

    // Use this for initialization
    void Start () {
	}

	// Update is called once per frame
	void Update () {


        if(Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // Cleared on every press, so a press that hits nothing leaves null and the next
            // release cannot match an earlier target.
            tempTransform = null;
            if (Physics.Raycast(ray, out hit) && hit.transform != null)
            {
                tempTransform = hit.transform;
            }
        }


        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;


            // Press and release must land on the same transform, so a drag that starts on one
            // button and ends on another does nothing.
            if (Physics.Raycast(ray, out hit) && hit.transform == tempTransform)
            {
                if (hit.transform == exitButton)
                {
                    // Translate is relative, so each exit click moves the panel one more step of
                    // (-20, -50, 0).
                    leaveAComment.transform.Translate(new Vector3(-20, -50, 0));

                    CloseLayouts.showedLayout[9] = false;
                    CloseLayouts.showedLayout[1] = true;
                }
                if (hit.transform == rateButton)
                {
                    // Skipped in the editor, where there is no Android activity to call.
                    if (!Application.isEditor)
                    {
                        // The using blocks dispose the Java class and activity references once the
                        // call returns.
                        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        {
                            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                            {
                                obj_Activity.Call("rate_app");
                            }
                        }
                    }
                    leaveAComment.transform.Translate(new Vector3(-20, -50, 0));

                    CloseLayouts.showedLayout[9] = false;
                    CloseLayouts.showedLayout[1] = true;
                }
            }
                 
        }


	}
}
