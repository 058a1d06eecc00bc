using UnityEngine;
using ArabicSupport;

public class FixArabicForLanguageScreen : MonoBehaviour 
{
	public Transform arabic;

	void OnEnable()
	{
		// Shapes the label each time the screen is enabled.
		arabic.transform.GetComponent<TextMesh>().text=ArabicFixer.Fix(arabic.transform.GetComponent<TextMesh>().text);
	}
}
