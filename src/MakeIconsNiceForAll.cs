/*
 * Spreads four icons evenly along x at height local_Y each time the object is enabled, scaled to
 * the camera's visible half-width.
 */
using UnityEngine;

public class MakeIconsNiceForAll : MonoBehaviour {
	public Transform[] iconsRow;
	public float local_Y;

	void OnEnable(){
		float temp = OrthographicBounds (Camera.main).extents.x;
		// Narrow views use fixed 1.1 spacing; wider ones space icons 2*temp/5.255 apart, so temp
		// 5.255 gives x = -3, -1, 1, 3, and at temp 2.9 both rules nearly agree (outer x about
		// 1.655 vs 1.65).
		if (temp <= 2.9) {
			iconsRow [0].transform.localPosition = new Vector3 (-1.6500001f, local_Y, 0f);
			iconsRow [1].transform.localPosition = new Vector3 (-0.55f, local_Y, 0f);
			iconsRow [2].transform.localPosition = new Vector3 (0.55f, local_Y, 0f);
			iconsRow [3].transform.localPosition = new Vector3 (1.6500001f, local_Y, 0f);
		}
		if (temp > 2.9) { 
			iconsRow [0].transform.localPosition = new Vector3 (-3f * temp / 5.255f, local_Y, 0f); 
			iconsRow [1].transform.localPosition = new Vector3 (-temp / 5.255f, local_Y, 0f); 
			iconsRow [2].transform.localPosition = new Vector3 (temp / 5.255f, local_Y, 0f); 
			iconsRow [3].transform.localPosition = new Vector3 (3f * temp / 5.255f, local_Y, 0f); 
		}
	}

	void Update () {	
	}
	public Bounds OrthographicBounds(Camera camera) 
	{
		float screenAspect = (float)Screen.width / (float)Screen.height;
		float cameraHeight = camera.orthographicSize * 2;
		Bounds bounds = new Bounds(camera.transform.position,new Vector3(cameraHeight * screenAspect, cameraHeight, 0));
		return bounds;
	}
}
