/*
 * Computes the world-space rectangle an orthographic camera sees: height is twice
 * orthographicSize, width is scaled by the screen's aspect ratio, it is centred on the camera, and
 * it has zero depth.
 */
using UnityEngine;

public class TakeCameraBounds {

    /// <summary>
    /// Orthographic camera bounds 
    /// </summary>
    public Bounds OrthographicBounds(Camera camera)
    {
        float screenAspect = (float)Screen.width / (float)Screen.height;
        float cameraHeight = camera.orthographicSize * 2;
        Bounds bounds = new Bounds(
            camera.transform.position,
            new Vector3(cameraHeight * screenAspect, cameraHeight, 0));
        return bounds;
    }
	
}
