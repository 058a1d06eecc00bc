/*
 * At start, writes ArabicFixer.Fix of the inspector text, with both flags passed on, into the
 * sibling GUIText.
 */
using UnityEngine;
using ArabicSupport;

public class FixGUITextCS : MonoBehaviour {
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	void Start () {
		gameObject.GetComponent<GUIText>().text=ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	void Update() {
	}
}
