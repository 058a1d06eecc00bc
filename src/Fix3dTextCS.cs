/*
 * At start, replaces the sibling TextMesh's text with ArabicFixer.Fix of the inspector text,
 * passing both flags on.
 */
using UnityEngine;
using ArabicSupport;

public class Fix3dTextCS : MonoBehaviour {
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	void Start () {
		gameObject.GetComponent<TextMesh>().text=ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	void Update() {
	}
}
