/*
 * Dismisses two warning quads, each only on its second completed click. Every click on a quad
 * clears its pass-check flag in FinalAnswersEditText and flips a private toggle. When the toggle
 * was already set, the quad is hidden and its layout flag (5 or 6) gives way to layout 1.
 */
using UnityEngine;

public class RemoveWarningQuad : MonoBehaviour {

	public Transform quadForMove;
	private bool quadMoved = false;
	public Transform quadForMove1;
	private bool quadMoved1 = false;
	private Transform tempTransform;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonDown (0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			tempTransform = null;
			if (Physics.Raycast (ray, out hit))   {
				if (hit.transform != null){
					tempTransform = hit.transform;
				}
			}
		}
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform == tempTransform) {
					if(hit.transform == quadForMove)
					{
						// Trace: the toggle starts false, so the first click only flips it to
						// true. The second click hides the quad and flips it back to false, so the
						// next time the quad is shown it again needs two clicks.
						if(quadMoved)
						{
							quadForMove.gameObject.SetActive(false);
							CloseLayouts.showedLayout[5] = false;
							CloseLayouts.showedLayout[1] = true;
						}
						FinalAnswersEditText.s_checkForPass = false;
						quadMoved = !quadMoved;
					}
					if(hit.transform == quadForMove1)
					{
						if(quadMoved1)
						{
							CloseLayouts.showedLayout[6] = false;
							quadForMove1.gameObject.SetActive(false);
							CloseLayouts.showedLayout[1] = true;
						}
						FinalAnswersEditText.s_checkForPassFinished = false;
						quadMoved1 = !quadMoved1;
					}
				}
			}
		}
	}
}
