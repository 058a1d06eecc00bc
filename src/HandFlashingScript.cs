/*
 * Pulses the object's scale each frame by 0.01, shrinking from 1 to below 0.7 and then growing
 * back above 1.
 */
using UnityEngine;

public class HandFlashingScript : MonoBehaviour 
{
	float scaleX;
	float scaleY;
	float t;//promjenivaa brzine smanjivanja i povecavanja

	void Start () 
	{
		scaleX = 1;
		scaleY = 1;
		t = 0.01f;
	}

	void Update ()
	{
		if(scaleX<0.7)
		{
			t = -0.01f;
		}
		if(scaleX>1)
		{
			t = 0.01f;
		}
		scaleX = scaleX - t;
		scaleY = scaleY - t;
		transform.localScale = new Vector3(scaleX,scaleY,1f);
	}
}
