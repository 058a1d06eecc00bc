/*
 * Once at start, moves this object's x to the left or right screen edge in world space and keeps
 * its y and z.
 */
using UnityEngine;

public class AlingmentScript : MonoBehaviour {


    public bool alignLeft = true;
	// Use this for initialization
	void Start () {
        float x;

        if (alignLeft)
        {
            x = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x;
        }
        else
        {
            x = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
        }

        transform.position = new Vector3(x, transform.position.y, transform.position.z);
        
	}
	

}
