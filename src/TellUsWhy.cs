/*
 * Handles taps on a feedback screen, where a tap counts only when press and release hit the same
 * transform. Both buttons move tellUsWhyScreen down 50 units instead of deactivating it, and both
 * mark showedLayout 10 hidden and 1 shown. Outside the editor, the email button first asks the
 * Android activity to run emailUs.
 */
using UnityEngine;

public class TellUsWhy : MonoBehaviour {

    public Transform exitButton;
    public Transform tellUsWhyScreen;
    public Transform emailButton;

	void Start () {
	
	}

    Transform tempTransform;
	// Update is called once per frame
	void Update () {
	             if(Input.GetMouseButtonDown(0))
        {
            Ray raycast = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Cleared on every press, so a missed raycast cannot match the hit from an earlier
            // press.
            tempTransform = null;
            if (Physics.Raycast(raycast, out hit))
            {
                if (hit.transform != null)
                {
                    tempTransform = hit.transform;
                }
            }

        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray raycast = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(raycast, out hit))
            {
                if (hit.transform == tempTransform)
                {
                    if(hit.transform==exitButton){
                        // Translate moves relative to the current position in local space, so each
                        // exit shifts the screen another 50 units.
                        tellUsWhyScreen.transform.Translate(new Vector3(0f,-50f,0f));
                        CloseLayouts.showedLayout[10] = false;
                        CloseLayouts.showedLayout[1] = true;
                    
                    }

                    if (hit.transform==emailButton)
                    {
                        if (!Application.isEditor)
                        {
	AndroidJavaClass pClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    using (pClass)
    {
        AndroidJavaObject pObject = pClass.GetStatic<AndroidJavaObject>("currentActivity");
        using (pObject)
        {
            pObject.Call("emailUs");
        }
    }


                        }
                        tellUsWhyScreen.transform.Translate(new Vector3(0f, -50f, 0f));
                        CloseLayouts.showedLayout[10] = false;
                        CloseLayouts.showedLayout[1] = true;
                    }
                }
            }
        }
	}
}
