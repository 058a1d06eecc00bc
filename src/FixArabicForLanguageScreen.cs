using UnityEngine;
using ArabicSupport;

public class FixArabicForLanguageScreen : MonoBehaviour 
{
	public Transform arabic;
	private bool shaped;

	void OnEnable()
	{
		// Shapes the label the first time the screen is enabled; shaping it again would turn the
		// shaped text around.
		if (!shaped)
		{
			arabic.transform.GetComponent<TextMesh>().text=ArabicFixer.Fix(arabic.transform.GetComponent<TextMesh>().text);
			shaped = true;
		}
	}
}
