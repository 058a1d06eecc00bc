/*
 * Opens a web page when a credit entry is clicked in the scene. Each frame, Update watches the
 * left mouse button. On press it raycasts from the main camera and remembers the transform it hit.
 * On release it raycasts again and acts only if the same transform is hit, so a drag that starts
 * on one entry and ends on another opens nothing. The hit transform is then compared with the
 * inspector-assigned texts array, and its slot in that array decides which address opens.
 */
using UnityEngine;

public class OpenCreditsLinks : MonoBehaviour {

	private Transform tempTransform;
	/// <summary>
	/// Credit objects in a fixed order, where slot N opens the Nth address below. Every release
	/// that passes the same-target check reads slots 0 through 26, so the array needs at least 27
	/// entries, and each entry needs a 3D collider for Physics.Raycast to find it.
	/// </summary>
	public Transform[] texts;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Mouse0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// Cleared on every press, so a target kept from an earlier click cannot match this
			// release.
			tempTransform = null;
			if (Physics.Raycast (ray, out hit))   {
				if (hit.transform != null){
					tempTransform = hit.transform;
				}
			}
		}

		if (Input.GetKeyUp (KeyCode.Mouse0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit))   {

				// tempTransform is empty when the press missed every collider, so a release on a
				// link opens it only after a press on that link.
				if (hit.transform == tempTransform)
				{
					// The checks are separate ifs with no else, so a transform assigned to several
					// slots would open each of their pages. Several slots hold the same address.
					if(hit.transform == texts[0])
					{
						// OpenURL hands the address to the platform, which normally opens it in
						// the default browser.
						Application.OpenURL("http://soundbible.com");
					}
					if(hit.transform == texts[1])
					{
						Application.OpenURL("http://freesound.org/people/artist-one");
					}
					if(hit.transform == texts[2])
					{
						Application.OpenURL("http://www.freesound.org/people/artist-two/");
					}
					if(hit.transform == texts[3])
					{
						Application.OpenURL("http://freesound.org/people/artist-three/");
					}
					if(hit.transform == texts[4])
					{
						Application.OpenURL("http://www.freesound.org/people/artist-four/");
					}
					if(hit.transform == texts[5])
					{
						Application.OpenURL("https://soundcloud.com/composer-one");
					}
					if(hit.transform == texts[6])
					{
						Application.OpenURL("https://www.freesound.org/people/artist-five");
					}
					if(hit.transform == texts[7]){
						Application.OpenURL("http://www.freepik.com/free-vector/sport-balls-collection_768017.htm#term=football");
					}
					if(hit.transform == texts[8]){
						Application.OpenURL("http://www.freepik.com/free-vector/clouds-pack_819549.htm");
					}
					if(hit.transform == texts[9]){
						Application.OpenURL("http://www.freepik.com/free-vector/realistic-golden-crown_808269.htm#term=crown&page=1&position=37");
					}
					if(hit.transform == texts[10]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[11]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[12]){
						Application.OpenURL("http://www.flaticon.com/authors/designer-one");
					}
					if(hit.transform == texts[13]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[14]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[15]){
						Application.OpenURL("http://www.flaticon.com/authors/designer-two");
					}
					if(hit.transform == texts[16]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[17]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[18]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[19]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[20]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[21]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[22]){
						Application.OpenURL("http://www.flaticon.com/authors/designer-three");
					}
					if(hit.transform == texts[23]){
						Application.OpenURL("http://www.flaticon.com/authors/freepik");
					}
					if(hit.transform == texts[24]){
						Application.OpenURL("http://www.music-studio.example");
					}
					if(hit.transform == texts[25]){
						Application.OpenURL("https://www.freesound.org/people/artist-six/");
					}
					if(hit.transform == texts[26]){
						Application.OpenURL("http://freesound.org/people/artist-seven");
					}
				}
			}
		}
	}
}
