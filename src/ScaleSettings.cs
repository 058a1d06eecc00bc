/*
 * Fits the settings screen's parts to the screen width each time the object is enabled. OnEnable
 * takes the half width b of the main camera's view from OrthographicBounds. It moves the side
 * pieces and the button, icon and text columns out toward b and stretches the middle dark strip.
 * For a few width bands it also sets fixed widths on the three light strips. Nothing is recomputed
 * while the object stays enabled, because Update is empty.
 */
using UnityEngine;

public class ScaleSettings : MonoBehaviour {

	public Transform leftDarkSide;
	public Transform rightDarkSide;
	public Transform middleDarkSide;
	public Transform leftLightSide;
	public Transform rightLightSide;
	public Transform middleLightSideTop; 
	public Transform middleLightSideMiddle;
	public Transform middleLightSideBottom;
	public Transform buttonsOnRight;
	public Transform iconsOnLeft;
	public Transform textsOnLeft;

	private void OnEnable(){
		float boundsInX = OrthographicBounds (Camera.main).extents.x;
		Debug.Log("BOUNDS SIZE FROM SCALE " + boundsInX);
		float temp = 0;
		temp = (41 * boundsInX) / 3.8f;  
		// The formula -b - (3.8 - b)/2 equals -(b + 3.8)/2, the midpoint between the view edge and
		// 3.8. For example, orthographicSize 5 on a 1080x1920 screen gives b = 2.8125 and x =
		// -3.30625.
		leftDarkSide.transform.localPosition = new Vector3 (-boundsInX - ((3.8f - boundsInX)/2),0,0);
		rightDarkSide.transform.localPosition = new Vector3 (boundsInX + ((3.8f - boundsInX)/2),0,0);
		// Same example: 41 * 2.8125 / 3.8 is about 30.35, and 0.9875 * 3.2 = 3.16, giving an x
		// scale of about 33.51.
		middleDarkSide.transform.localScale = new Vector3 (temp + ((3.8f - boundsInX)*3.2f),1,0);
			// The bands are open and do not overlap, so at most one applies. A width outside all
			// of them, or exactly on a boundary such as 3.1, keeps the strips' existing scales.
			// The 2.8125 example falls in the 2.8 to 2.9 band.
			if(boundsInX < 3.8f && boundsInX > 3.7f) {
			middleLightSideTop.transform.localScale = new Vector3(39.2678f,1,0);
			middleLightSideMiddle.transform.localScale = new Vector3(44.6f,1,0);
			middleLightSideBottom.transform.localScale = new Vector3(72.46f,1,0);
		}
		
		if(boundsInX < 3.4f && boundsInX > 3.3f) {
			middleLightSideTop.transform.localScale = new Vector3(35.85f,1,0);
			middleLightSideMiddle.transform.localScale = new Vector3(41.1f,1,0);
			middleLightSideBottom.transform.localScale = new Vector3(66.4f,1,0);
		}
		
		if(boundsInX < 3.1f && boundsInX > 3f) {
			middleLightSideTop.transform.localScale = new Vector3(33.17f,1,0);
			middleLightSideMiddle.transform.localScale = new Vector3(38.46f,1,0);
			middleLightSideBottom.transform.localScale = new Vector3(61.59f,1,0);
		}
		
		if(boundsInX < 3.2f && boundsInX > 3.1f) {
			middleLightSideTop.transform.localScale = new Vector3(34.21f,1,0);
			middleLightSideMiddle.transform.localScale = new Vector3(39.5f,1,0);
			middleLightSideBottom.transform.localScale = new Vector3(63.35f,1,0);
		}
		
		if(boundsInX < 2.9f && boundsInX > 2.8f) {
			middleLightSideTop.transform.localScale = new Vector3(31.6f,1,0);
			middleLightSideMiddle.transform.localScale = new Vector3(36.85f,1,0);
			middleLightSideBottom.transform.localScale = new Vector3(58.8f,1,0);
		}
		leftLightSide.transform.localPosition = new Vector3 (-boundsInX - ((3.8f - boundsInX)/2),0,0);
		rightLightSide.transform.localPosition = new Vector3 (boundsInX + ((3.8f - boundsInX)/2),0,0);
		buttonsOnRight.transform.localPosition = new Vector3((boundsInX) + ((3.8f - boundsInX)/2),0,0);
		iconsOnLeft.transform.localPosition = new Vector3(-boundsInX - ((3.8f - boundsInX)/2),0,0);
		textsOnLeft.transform.localPosition = new Vector3(-boundsInX - ((3.8f - boundsInX)/2),0,0);
	}

	void Update () {
	}
	
	public Bounds OrthographicBounds(Camera camera)
	{
		// extents.x is half of cameraHeight * aspect, which equals orthographicSize * aspect. The
		// z size is 0 and the centre is the camera position.
		float screenAspect = (float)Screen.width / (float)Screen.height;
		float cameraHeight = camera.orthographicSize * 2;
		Bounds bounds = new Bounds(
			camera.transform.position,
			new Vector3(cameraHeight * screenAspect, cameraHeight, 0));
		return bounds;
	}
}
