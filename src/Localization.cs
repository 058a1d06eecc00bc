/*
 * Loads a per-language XML file from Resources and applies it to a list of TextMesh objects. Each
 * entry's xmlIndex picks a child of the root element: that child's inner text becomes the
 * displayed string, and its first attribute gives a scale factor. The language name is saved to
 * PlayerPrefs under "language", which OnEnable reads back and the getText helpers use to reload
 * the same file. ChangeLanguage also picks the font and material for Tajlandski and for Ruski or
 * Grcki, passes Arapski text through ArabicFixer.Fix, and can add a tinted shadow copy behind each
 * text.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System;
using System.Text;
using ArabicSupport;

public class Localization : MonoBehaviour {

	private int counter = 0;
	/// <summary>
	/// Names of the resource files under pathToLocalizationFile. ChangeLanguageByIndex indexes into
	/// this array and ChangeLanguage tests positions 3 and 14, so the order must stay fixed.
	/// </summary>
	private string[] languages = { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Arapski", "Holandski", "Turski", "Danski", "Italijanski", "Vijetnamski", "Malezijski", "Indonezanski", "Tajlandski", "Poljski", "Srpski_lat","Srpski_cir","Hrvatski","Kineski","Norveski" };
	private string pathToLocalizationFile = "Lokalizacija/Interfejs/";
	[System.Serializable]
	public class Texts
	{
		public Transform textTransform;
		public int xmlIndex;
		public string description = string.Empty;

		[HideInInspector]
		public float textScale = 1;
		[HideInInspector]
		public Vector3 basicScale = new Vector3(1,1,1);
		[HideInInspector]
		public Vector3 basicPos = new Vector3(0, 0, 0);
		
	}

	public List<Texts> texts = new List<Texts>();

	/// <summary>
	/// Guards the one-time capture of basicScale across language switches.
	/// </summary>
	private bool basicPosAndScalesSet = false;

	public  Font  StandardFont;
	public Font thaiFont;
	public Material StandardFontMat;
	public Material ThaiMat;

	public Font Russian;
	public Material RussianMat;

	public bool makeBackgroundShadow = false;

	public TextMesh[] textsSetFromStaticStrings;
	public TextMesh[] extraTextsNonLocalized;

	public static string[] languagesNames = { "ENGLISH", "FRANÇAIS", "ESPAÑOL", "PУССКИЙ", "PORTUGUÊS", "DEUTSCH", "ITALIANO", "العربية", "INDONESIA", "MELAYU", "ภาษาไทย", "TÜRK","POLSKI","NEDERLANDS","DANSKE","VIỆT","SRPSKI","HRVATSKI" };

	void OnEnable()
	{
		RefreshLanguage();
	}
    void Update()
    {
        // The static flag is cleared before reapplying, so one change causes one reload, in the
        // first instance whose Update sees the flag.
        if(MakeIconsNice.changedLanguagge){
			MakeIconsNice.changedLanguagge=false;
			ChangeLanguage(PlayerPrefs.GetString("language","Engleski") );
		}
    }

	public void RefreshLanguage()
	{
		Debug.Log("JEZIK TEST FROM UNITY: "+ PlayerPrefs.GetString("language", "Engleski"));
		ChangeLanguage(PlayerPrefs.GetString("language", "Engleski"));
	}

	public void ChangeLanguageByIndex(int index)
	{
		// The index is saved apart from the name, which ChangeLanguage stores; an index outside
		// languages throws before any text changes.
		PlayerPrefs.SetInt("setovan_indeks_jezik_a", index);
		ChangeLanguage(languages[index]);
	}


	public void ChangeLanguageECL(string language)
	{
		// The key is written before the lookup, so this body runs at most once per PlayerPrefs
		// store. A name not found in languages falls back to index 0, Engleski.
		if(!PlayerPrefs.HasKey("language_eclipse")){
		bool found = false;
		PlayerPrefs.SetInt("language_eclipse", 1);

			for (int i = 0; i < languages.Length; i++)
			{
				if (languages[i] == language)
				{
					ChangeLanguageByIndex(i);
					found = true;
					break;
				}
			}

			if (!found)
			{
				ChangeLanguageByIndex(0);
			}
		}

	}


	public string getTextSpecial()
	{
		int broj_reda =0;

		TextAsset dataXml;
		string currentLanguage = PlayerPrefs.GetString("language");
		dataXml = (TextAsset)Resources.Load(pathToLocalizationFile + currentLanguage);

		
		XmlDocument xmldoc = new XmlDocument();
		// If no resource matches the stored language, dataXml is null and this line throws.
		xmldoc.LoadXml(dataXml.ToString());

		XmlNode startNode = xmldoc.FirstChild;
		// Loads and parses the whole file on every call and returns the inner text of root child
		// 150; getTextSpecial2 returns child 149.
		return startNode.ChildNodes[150+broj_reda].InnerText;
	}

	public string getTextSpecial2()
	{
		int broj_reda =0;

		TextAsset dataXml;
		string currentLanguage = PlayerPrefs.GetString("language");
		dataXml = (TextAsset)Resources.Load(pathToLocalizationFile + currentLanguage);

		XmlDocument xmldoc = new XmlDocument();
		xmldoc.LoadXml(dataXml.ToString());

		XmlNode startNode = xmldoc.FirstChild;
		return startNode.ChildNodes[150+broj_reda-1].InnerText;
	}

	public string GetText2(int index)
	{

		TextAsset dataXml;
		string currentLanguage = PlayerPrefs.GetString("language");
		dataXml = (TextAsset)Resources.Load(pathToLocalizationFile + currentLanguage);
		
		XmlDocument xmldoc = new XmlDocument();
		xmldoc.LoadXml(dataXml.ToString());
		
		XmlNode startNode = xmldoc.FirstChild;
		// Reads the language from PlayerPrefs with no fallback, so ChangeLanguage must have run
		// first.
		return startNode.ChildNodes[index].InnerText;
	}

	public void ChangeLanguage(string language)
	{

		// Saved first so that the PlayerPrefs checks for Tajlandski later in this method see the
		// new language.
		PlayerPrefs.SetString("language", language);

		Debug.Log("Jezik je : " + language);

		TextAsset dataXml;
		dataXml = (TextAsset)Resources.Load(pathToLocalizationFile + language);

		XmlDocument xmldoc = new XmlDocument();
		xmldoc.LoadXml(dataXml.ToString());

		// FirstChild is taken as the root element, so the file must not begin with an XML
		// declaration or a comment.
		XmlNode startNode = xmldoc.FirstChild;

		string[] words = new string[xmldoc.FirstChild.ChildNodes.Count];
		float[] sizes = new float[xmldoc.FirstChild.ChildNodes.Count];

		for (int i = 0; i < texts.Count; i++)
			texts[i].basicPos = texts[i].textTransform.localPosition;

		// Scales are captured only once because the loop below overwrites localScale. Capturing on
		// every call would compound: two switches with size 1.5 would give 2.25.
		if (!basicPosAndScalesSet)
		{
			// SET BASIC SCALES
			for (int i = 0; i < texts.Count; i++)
				texts[i].basicScale = texts[i].textTransform.localScale;

			basicPosAndScalesSet = true;
		}


		// EXTRACT FROM XML & PUT INTO ARRAYS
		for (int i = 0; i < words.Length; i++)
		{
			words[i] = startNode.ChildNodes[i].InnerText;

			// A child's first attribute is its scale factor, parsed with the invariant culture so
			// that "1.5" reads the same on devices that use a decimal comma. A child with no
			// attributes throws.
			sizes[i] = float.Parse(startNode.ChildNodes[i].Attributes[0].Value.ToString(),System.Globalization.CultureInfo.InvariantCulture);
		}

		// CHANGE TEXTS
		for (int i = 0; i < texts.Count; i++)
		{
			// CHANGE FONT TYPE
			if (language == languages[14]) // Tajlandski
			{
				texts[i].textTransform.GetComponent<TextMesh>().font = thaiFont;
				texts[i].textTransform.GetComponent<TextMesh>().GetComponent<Renderer>().material = ThaiMat;
			}
			else if (language == languages[3] || language == "Grcki") // Ruski ili Grcki
			{
				texts[i].textTransform.GetComponent<TextMesh>().font = Russian;
				texts[i].textTransform.GetComponent<TextMesh>().GetComponent<Renderer>().material = RussianMat;
			}
			else
			{
				texts[i].textTransform.GetComponent<TextMesh>().font = StandardFont;
				texts[i].textTransform.GetComponent<TextMesh>().GetComponent<Renderer>().material = StandardFontMat;
			}

			texts[i].textTransform.GetComponent<TextMesh>().text = words[texts[i].xmlIndex];
			texts[i].textScale = sizes[texts[i].xmlIndex];
			// Example: a basicScale of (2, 2, 1) with size 1.5 gives a localScale of (3, 3, 1.5).
			texts[i].textTransform.localScale = new Vector3(texts[i].basicScale.x * texts[i].textScale, texts[i].basicScale.y * texts[i].textScale, texts[i].basicScale.z * texts[i].textScale);

			
			// ARABIAN FIXING
			if (language == "Arapski"){
				// The Arabic fix runs after the raw string is set and before the shadow copies it,
				// so the shadow shows the fixed text.
				texts[i].textTransform.GetComponent<TextMesh>().text = ArabicFixer.Fix(texts[i].textTransform.GetComponent<TextMesh>().text);
				}

			//ADD BACKGROUND SHADOW
			if (makeBackgroundShadow)
			{
				GameObject backgroundTxt;

				// A text with any child is assumed to own its shadow as child 0, which is
				// refreshed rather than created again.
				if (texts[i].textTransform.GetComponent<Transform>().childCount == 0)
				{
					backgroundTxt = new GameObject();
					backgroundTxt.name = "MojeCudo_" + i;
					backgroundTxt.AddComponent<TextMesh>();
					backgroundTxt.GetComponent<TextMesh>().text = texts[i].textTransform.GetComponent<TextMesh>().text;
					backgroundTxt.transform.parent = texts[i].textTransform.GetComponent<Transform>();
					backgroundTxt.transform.localScale = new Vector3(1, 1, 1);

					if (PlayerPrefs.GetString("language", "Engleski") == "Tajlandski")
					{
						backgroundTxt.transform.localPosition = new Vector3(0.0f, -0.005f, 0.0f);
					}
					else
					{
						backgroundTxt.transform.localPosition = new Vector3(0.0f, -0.02f, 0.0f);
					}
				}
				else
				{
					backgroundTxt = texts[i].textTransform.GetComponent<Transform>().GetChild(0).gameObject;
					backgroundTxt.GetComponent<TextMesh>().text = texts[i].textTransform.GetComponent<TextMesh>().text;

					if (PlayerPrefs.GetString("language", "Engleski") == "Tajlandski")
					{
						backgroundTxt.transform.localPosition = new Vector3(0.0f, -0.005f, 0.0f);
					}
					else
					{
						backgroundTxt.transform.localPosition = new Vector3(0.0f, -0.02f, 0.0f);
					}

				}
				// Copies the layout settings so the shadow matches the main text; its local scale
				// of 1 inherits the parent's localized scale.
				backgroundTxt.GetComponent<TextMesh>().characterSize = texts[i].textTransform.GetComponent<TextMesh>().characterSize;
				backgroundTxt.GetComponent<TextMesh>().anchor = texts[i].textTransform.GetComponent<TextMesh>().anchor;
				backgroundTxt.GetComponent<TextMesh>().alignment = texts[i].textTransform.GetComponent<TextMesh>().alignment;
				backgroundTxt.GetComponent<TextMesh>().fontSize = texts[i].textTransform.GetComponent<TextMesh>().fontSize;
				backgroundTxt.GetComponent<TextMesh>().fontStyle = texts[i].textTransform.GetComponent<TextMesh>().fontStyle;

				// CHANGE FONT TYPE
				if (PlayerPrefs.GetString("language", "Engleski") == "Tajlandski")
				{
					backgroundTxt.GetComponent<TextMesh>().font = thaiFont;
					backgroundTxt.GetComponent<TextMesh>().GetComponent<Renderer>().material = ThaiMat;
				}
				else if (language == languages[3] || language == "Grcki") // Ruski ili Grcki
				{
					backgroundTxt.GetComponent<TextMesh>().font = Russian;
					backgroundTxt.GetComponent<TextMesh>().GetComponent<Renderer>().material = RussianMat;
				}
				else
				{
					backgroundTxt.GetComponent<TextMesh>().font = StandardFont;
					backgroundTxt.GetComponent<TextMesh>().GetComponent<Renderer>().material = StandardFontMat;
				}

				backgroundTxt.GetComponent<TextMesh>().color = new Color32(183, 129, 96, 170);
				backgroundTxt.GetComponent<Renderer>().sortingLayerName = texts[i].textTransform.GetComponent<Renderer>().sortingLayerName;
				// One below the main text's sorting order, so the shadow draws behind it in the
				// same layer.
				backgroundTxt.GetComponent<Renderer>().sortingOrder = texts[i].textTransform.GetComponent<Renderer>().sortingOrder - 1;
			}
		} // FOR CHANGE TEXTS

	} // CHANGE LANGUAGE

} // LOCALIZATION
