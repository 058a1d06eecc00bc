/*
 * Runs a scripted, step-by-step tutorial over a board of fields labelled A1 to D4, A, B, C, D and
 * a final field, whose texts come from a per-language XML database. The player renames, reveals
 * A1, types the A answer, types the final answer, then taps a continue button through the closing
 * dialogs. Update turns a press and release on the same collider into a tap. Taps, or a finished
 * touch keyboard, set private flags, and each flag keeps a hand-moving method running every frame
 * until the hand passes its target height; that method then shows the next dialog and clears its
 * flag. RefreshTuta puts the board and step flags back to the first step and reloads the database
 * into the static xmlHolder; it runs on enable and whenever MakeIconsNice.changedLanguagge2 is
 * raised. Answer checks read the row of xmlHolder picked by the static randomNumber.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class NewTutorialScript : MonoBehaviour
{
    /// <summary>
    /// Object hit at the last mouse press; a release only counts as a tap when its raycast hits
    /// this same object.
    /// </summary>
    private Transform tempTransform;
    /// <summary>
    /// Keyboard opened by UpaliTastaturu. Update polls its text and done state, and which step
    /// consumes the result depends on whether changeNamePressed, clickOnAFinal or klickNaFinal is
    /// set.
    /// </summary>
    private TouchScreenKeyboard keyboard;
    /// <summary>
    /// Name of the last tapped object, handed to KlikNa2DObjekat.
    /// </summary>
    private string rez2dKamera2;
    /// <summary>
    /// Highlight overlays, one per step. Index 0 is active for the rename step, and each step turns
    /// its own off and the next on, up to index 6 after the second continue tap.
    /// </summary>
    public Transform[] blurz;
    public Transform handForMovez;
    public Transform editNamePlayer;
    public TextMesh editText;
    /// <summary>
    /// Set by a tap on the name field. While it is set, the keyboard text is mirrored into editText
    /// and a finished keyboard commits the name.
    /// </summary>
    private bool changeNamePressed;
    /// <summary>
    /// Keeps moveHandAfterNameChange running each frame until the hand reaches A1.
    /// </summary>
    private bool moveHandToA1;
    /// <summary>
    /// Keeps moveHandAfterA1Press running each frame until the hand reaches AFinal.
    /// </summary>
    private bool moveHandToAFinal;
    public Transform A1;
    public Transform AFinal;
    /// <summary>
    /// Set by a tap on AFinal. The next finished keyboard is checked against the A answers, and the
    /// flag is cleared on either result.
    /// </summary>
    private bool clickOnAFinal;
    public TextMesh AFinalText;
    public TextMesh FinalText;
    /// <summary>
    /// Localized placeholder for the final field, chosen in RefreshTuta and written back to
    /// FinalText after a wrong final answer.
    /// </summary>
    private string finalSolutionText;
    /// <summary>
    /// Database asset for the current IconID. It is kept between refreshes, so an IconID outside 0
    /// to 15 reuses the last asset loaded.
    /// </summary>
    private TextAsset aset;
    /// <summary>
    /// First node of the parsed database, and each of its children is one row. Within a row, as
    /// Update reads it, child 0 holds the A clues, 1 the accepted A answers, 2, 4 and 6 the B, C
    /// and D clues, 3, 5 and 7 their answers, and 8 the accepted final answers.
    /// </summary>
    public static XmlNode xmlHolder;
    /// <summary>
    /// Row of xmlHolder the tutorial reads. It is static, so it keeps its value across instances
    /// and refreshes.
    /// </summary>
    public static int randomNumber;
    /// <summary>
    /// Fields filled on a correct answer: 0 to 2 hold A2 to A4, 3 to 14 hold B1 to D4 in order, and
    /// 15 to 17 hold B, C and D. The first two groups keep their TextMesh two levels down; the last
    /// group keeps it one level down.
    /// </summary>
    public Transform[] oterFields;
    /// <summary>
    /// Set on a correct A answer; keeps moveHandAfterA1IsGuessed running.
    /// </summary>
    private bool A1Guessed;
    public Transform finalField;
    /// <summary>
    /// Set by a tap on the final field. The next finished keyboard is checked against the final
    /// answers, and the flag is cleared on either result.
    /// </summary>
    private bool klickNaFinal;
    public Transform contButton;
    /// <summary>
    /// Set on a correct final answer; keeps moveHandAfterFinalIsGuessed running.
    /// </summary>
    private bool finalAnswered;
    public Transform skipButton;
    /// <summary>
    /// Set by the first continue tap; keeps contAfterPass running.
    /// </summary>
    private bool clickNaContAfterPass;
    /// <summary>
    /// Both cont flags are set by contAfterPass on arrival. clickNaCont1 picks which continue
    /// branch runs, and clickNaCont2 is cleared by the second tap so that branch runs once.
    /// </summary>
    private bool clickNaCont1;
    private bool clickNaCont2;
    /// <summary>
    /// Set by the second continue tap; keeps contAfterTry running.
    /// </summary>
    private bool clickNaContAfterTry1;
    /// <summary>
    /// Set by the tap that shows the last dialog; the next continue tap closes the tutorial.
    /// </summary>
    private bool finishedTut;
    public Transform tutorialScreen;
    public Transform startMenuLayout;
    public Transform gameScreen;
    /// <summary>
    /// Instruction dialogs 0 to 7, shown one at a time in step order; RefreshTuta leaves only index
    /// 0 visible.
    /// </summary>
    public Transform[] dialogsToShow;
    /// <summary>
    /// Set when contAfterTry finishes; the next continue tap shows dialog 7 and sets finishedTut.
    /// </summary>
    private bool finalDialog;
    /// <summary>
    /// wordMiss and blurMiss are shown together after a wrong answer. A tap on blurMiss hides both
    /// and restores the step recorded in set1 or set2.
    /// </summary>
    public Transform wordMiss;
    public Transform blurMiss;
    /// <summary>
    /// Blocks taps on A1 until moveHandAfterNameChange has brought the hand there.
    /// </summary>
    private bool dopustiKlickNaA;
    /// <summary>
    /// Receives the final placeholder in RefreshTuta; falseA receives the A answer on a correct
    /// guess.
    /// </summary>
    public TextMesh falseFinal;
    public TextMesh falseA;
    /// <summary>
    /// Step markers. Exactly one is active after a refresh, and the hand-move methods switch jedan
    /// to dva to cetri to tri to pet, then pet back to jedan.
    /// </summary>
    public Transform jedan;
    public Transform dva;
    public Transform tri;
    public Transform cetri;
    public Transform pet;
    /// <summary>
    /// falseEdit receives the committed name; falseA1 receives the revealed A1 clue.
    /// </summary>
    public TextMesh falseEdit;
    public TextMesh falseA1;
    public Transform instructinsScreen;
    /// <summary>
    /// Record which answer was wrong, so the blurMiss tap knows which field, dialog and hand to
    /// bring back.
    /// </summary>
    private bool set1;
    private bool set2;
    /// <summary>
    /// textDrugi is shown while the final answer is being retried, and textPrvi otherwise.
    /// </summary>
    public TextMesh textPrvi;
    public TextMesh textDrugi;

    /// <summary>
    /// Resets the tutorial each time its object is enabled, so it starts at the rename step.
    /// </summary>
    void OnEnable()
    {
        RefreshTuta();
    }

    void Update()
    {
        // The flag is raised elsewhere. Clearing it after the refresh means the database reloads
        // once per change.
        if (MakeIconsNice.changedLanguagge2)
        {
            RefreshTuta();
            MakeIconsNice.changedLanguagge2 = false;
        }

        // A tap is a press and a release whose raycasts from the main camera hit the same
        // collider. Dragging off an object or onto one does nothing.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            tempTransform = null;
            if (Physics.Raycast(ray, out hit))
            {
                // tempTransform is the object under this press; a press that misses every collider
                // leaves it empty.
                if (hit.transform != null) tempTransform = hit.transform;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
                if (hit.transform == tempTransform)
                {

                    // The current name is saved under Player123 before the keyboard opens, so an
                    // empty entry can fall back to it.
                    if (hit.transform == editNamePlayer)
                    {
                        Debug.Log("KLICK KLICK KLICK");
                        rez2dKamera2 = hit.transform.name;
                        changeNamePressed = true;
                        PlayerPrefs.SetString("Player123", editText.text);
                        KlikNa2DObjekat(rez2dKamera2);
						A1.transform.localScale = new Vector3(0.64f, 0.64f,1f);
                    }
                    // Only accepted after the hand has reached A1. Swapping child 0 for child 1
                    // reveals the clue that RefreshTuta loaded, and the clue is copied to falseA1.
                    // The highlight then moves from blurz[1] to blurz[2] and the hand heads for
                    // AFinal.
                    if ((hit.transform == A1) && (dopustiKlickNaA))
                    {
						A1.GetChild(0).gameObject.SetActive(false);
						A1.GetChild(1).gameObject.SetActive(true);
						falseA1.text = A1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text;
						A1.transform.localScale = new Vector3(0.64f, 0.64f, 0f);
						AFinal.transform.localScale = new Vector3(0.72f, 0.72f, 1f);
                        blurz[1].gameObject.SetActive(false);
                        blurz[2].gameObject.SetActive(true);
                        moveHandToAFinal = true;
						dialogsToShow[1].gameObject.SetActive(false);
                        handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = false;
                    }

                    // AFinal and finalField taps open the keyboard and record which answer its
                    // result belongs to. The check runs in Update once the keyboard reports done.
                    if (hit.transform == AFinal)
                    {
                        rez2dKamera2 = hit.transform.name;
                        clickOnAFinal = true;
                        KlikNa2DObjekat(rez2dKamera2);
                    }

                    if (hit.transform == finalField)
                    {
                        klickNaFinal = true;
                        rez2dKamera2 = hit.transform.name;
                        KlikNa2DObjekat(rez2dKamera2);
                    }

                    // The continue button advances one stage per tap. The first tap, with
                    // clickNaCont1 still false, starts contAfterPass. Once that has set both cont
                    // flags, the second tap starts contAfterTry and clears clickNaCont2. Later
                    // taps fall through to the finishedTut and finalDialog blocks.
                    if (hit.transform == contButton)
                    {
                        if (!clickNaCont1)
                        {
                            clickNaContAfterPass = true;
                            handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = false;
                            blurz[4].gameObject.SetActive(false);
                            blurz[5].gameObject.SetActive(true);
							dialogsToShow[4].gameObject.SetActive(false);
                        }
                        if ((clickNaCont1) && (clickNaCont2))
                        {
                            clickNaContAfterTry1 = true;
                            blurz[5].gameObject.SetActive(false);
                            blurz[6].gameObject.SetActive(true);
                            clickNaCont2 = false;
							dialogsToShow[5].gameObject.SetActive(false);
                            handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = false;
                        }
                        // finishedTut is tested before finalDialog, so the tap that sets
                        // finishedTut doesn't also close the tutorial. On the closing tap,
                        // RefreshTuta clears finalDialog before its block is reached, so dialog 7
                        // isn't shown again.
                        if (finishedTut)
                        {
                            
								// The exit target depends on the Tuta preference. HowToTuta opens
								// the instructions screen. The default omg, used when the key is
								// absent, opens the start menu and, outside the editor, calls
								// CallCommercials on the Android activity. After Tuta is written
								// as fdsf below, later exits take neither branch.
								if (PlayerPrefs.GetString("Tuta", "omg") == "HowToTuta")
								{
									instructinsScreen.gameObject.SetActive(true);
									CloseLayouts.showedLayout[18] = true;

								}
								else if (PlayerPrefs.GetString("Tuta", "omg") == "omg")
								{
									startMenuLayout.gameObject.SetActive(true);
									CloseLayouts.showedLayout[0] = true;
									if (!Application.isEditor)
									{
										using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
										using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
											context.Call("CallCommercials", "INTERSTITIAL_ON_SHARE");
									}
									// A tick is 100 ns, so dividing by 10000 stores milliseconds
									// as text; for example, 20000 ticks become 2.
									PlayerPrefs.SetString("CommertialTimeToWait", System.DateTime.Now.Ticks / 10000 + "");
								}
                            // Clears entry 17 of CloseLayouts.showedLayout and resets the board
                            // before the tutorial screen is hidden.
                            CloseLayouts.showedLayout[17] = false;
                            PlayerPrefs.SetString("Tuta", "fdsf");
                            RefreshTuta();
                            tutorialScreen.gameObject.SetActive(false);
                        }
                        if (finalDialog)
                        {
                            contButton.GetChild(3).gameObject.SetActive(false);
                            contButton.GetChild(4).gameObject.SetActive(true);
                            finishedTut = true;
                            handForMovez.gameObject.SetActive(false);
                            dialogsToShow[6].gameObject.SetActive(false);
                            dialogsToShow[7].gameObject.SetActive(true);
                            // Events 1 to 6 come from the hand-move methods; this one sends 7 for
                            // the last dialog.
                            if (!Application.isEditor)
                            {
                                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                                using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                                    context.Call("getFlurryEventFromUnity", 7, 0);
                            }

                        }

                    }

                    // Skip leaves from whatever step is current, by the same exit path as the
                    // closing continue tap.
                    if (hit.transform == skipButton)
                    {
						if (PlayerPrefs.GetString("Tuta", "omg") == "HowToTuta")
						{
							instructinsScreen.gameObject.SetActive(true);
							CloseLayouts.showedLayout[18] = true;
						}
						else if (PlayerPrefs.GetString("Tuta", "omg") == "omg")
						{
							startMenuLayout.gameObject.SetActive(true);
							CloseLayouts.showedLayout[0] = true;
							if (!Application.isEditor)
							{
								using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
								using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
									context.Call("CallCommercials", "INTERSTITIAL_ON_SHARE");
							}
							PlayerPrefs.SetString("CommertialTimeToWait", System.DateTime.Now.Ticks / 10000 + "");
						}
                        CloseLayouts.showedLayout[17] = false;
                        PlayerPrefs.SetString("Tuta", "fdsf");
                        RefreshTuta();
                        tutorialScreen.gameObject.SetActive(false);
                    }
                    // Only a tap on blurMiss continues after a miss. set1 brings back AFinal with
                    // dialog 2, set2 brings back the final field with dialog 3 and textDrugi, and
                    // each flag clears itself.
                    if (hit.transform == blurMiss)
                    {
                        blurMiss.gameObject.SetActive(false);
                        wordMiss.gameObject.SetActive(false);
                        if (set1)
                        {
                            handForMovez.gameObject.SetActive(true);
                            dialogsToShow[2].gameObject.SetActive(true);
                            AFinal.gameObject.SetActive(true);
						set1 = false;
                        }
                        if (set2)
                        {
                            handForMovez.gameObject.SetActive(true);
                            dialogsToShow[3].gameObject.SetActive(true);
                            finalField.gameObject.SetActive(true);
                            textPrvi.gameObject.SetActive(false);
                            textDrugi.gameObject.SetActive(true);
                            set2 = false;
                        }
                    }
                }
        }

        // The name label follows the keyboard text while typing. When the keyboard text is empty,
        // the label saved under "Player123" when the rename began is read back, so the label never
        // shows blank.
        if ((keyboard != null) && (changeNamePressed))
        {
            if (keyboard.text != string.Empty)
            {
                editText.text = keyboard.text;
            }
            else
            {
                editText.text = PlayerPrefs.GetString("Player123", "PLAYER 1");
            }
           
        }
        // keyboard.done stays true on a finished keyboard, so each block that consumes it clears
        // its own flag to run once per entry.
        if ((keyboard != null) && (keyboard.done) && (changeNamePressed))
        {
            string textZaUtrst = keyboard.text;
            string perzist = editText.text;
            // An empty entry doesn't advance the step. perzist already holds the Player123
            // fallback written by the mirroring block above, so the old name stays.
            if (textZaUtrst != string.Empty)
            {
				editText.text = textZaUtrst;
				falseEdit.text = editText.text;
				A1.transform.localScale = new Vector3(0.64f, 0.64f, 1f);
                blurz[0].gameObject.SetActive(false);
                blurz[1].gameObject.SetActive(true);
                changeNamePressed = false;
                moveHandToA1 = true;
				// Disabling the collider stops further renames once a name is committed;
				// RefreshTuta turns it back on.
				editNamePlayer.GetComponent<BoxCollider>().enabled = false;
                handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = false;
				dialogsToShow[0].gameObject.SetActive(false);
            }
            else
            {
                changeNamePressed = false;
                editText.text = perzist;
            }
        }

        // Accepts the entry if it equals any child of the row's node 1, compared
        // case-insensitively with current-culture rules; the field then shows child 0 as the
        // canonical spelling. For example, with children Water and Sea, typing WATER matches and
        // the field shows Water.
        if ((keyboard != null) && (keyboard.done) && (clickOnAFinal))
        {
            string nekiTekst = keyboard.text;
            bool dasDass = false;
            for (int i = 0; i < xmlHolder.ChildNodes[randomNumber].ChildNodes[1].ChildNodes.Count; i++)
            {
                if (string.Equals(nekiTekst, xmlHolder.ChildNodes[randomNumber].ChildNodes[1].ChildNodes[i].InnerText.ToString(), System.StringComparison.CurrentCultureIgnoreCase))
                {
                    dasDass = true;
                }
            }

            if (dasDass)
            {
                AFinalText.text = xmlHolder.ChildNodes[randomNumber].ChildNodes[1].ChildNodes[0].InnerText.ToString();
				falseA.text = AFinalText.text;
                clickOnAFinal = false;
                // A2 to A4 come from the row's node 0, children 1 to 3; RefreshTuta used child 0
                // for A1.
                oterFields[0].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[0].ChildNodes[1].InnerText.ToString();
                oterFields[1].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[0].ChildNodes[2].InnerText.ToString();
                oterFields[2].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[0].ChildNodes[3].InnerText.ToString();
                // Arabic text goes through ArabicFixer.Fix after it is assigned. This is keyed on
                // the language preference, default Engleski, not on IconID.
                if (PlayerPrefs.GetString("language", "Engleski") == "Arapski")
                {
                    AFinalText.text = ArabicFixer.Fix(AFinalText.text);
                    falseA.text = AFinalText.text;
                    oterFields[0].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[0].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
                    oterFields[1].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[1].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
                    oterFields[2].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[2].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
                }
                // Starts the hand toward the final field and moves the highlight from blurz[2] to
                // blurz[3].
                A1Guessed = true;
			AFinal.transform.localScale = new Vector3(0.72f, 0.72f, 0f);
                blurz[2].gameObject.SetActive(false);
				finalField.transform.localScale = new Vector3(1f, 1f, 1f);
                blurz[3].gameObject.SetActive(true);
                dialogsToShow[2].gameObject.SetActive(false);
                handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = false;
            }
            else
            {
                // A miss puts the letter back on AFinal and hides the hand, dialog 2 and AFinal
                // behind the miss overlay.
                AFinalText.text = "A";
                blurMiss.gameObject.SetActive(true);
                wordMiss.gameObject.SetActive(true);
                handForMovez.gameObject.SetActive(false);
                dialogsToShow[2].gameObject.SetActive(false);
                AFinal.gameObject.SetActive(false);
                set1 = true;
                clickOnAFinal = false;
            }
        }

        // Same check against the row's node 8. A hit fills the B, C and D answers into oterFields
        // 15 to 17 from nodes 3, 5 and 7, and their four clues into oterFields 3 to 14 from nodes
        // 2, 4 and 6; for example, node 4 child 2 goes to index 9, labelled C3.
        if ((keyboard != null) && (keyboard.done) && (klickNaFinal))
        {
            string nekiTekst = keyboard.text;
            bool dasDass = false;
            for (int i = 0; i < xmlHolder.ChildNodes[randomNumber].ChildNodes[8].ChildNodes.Count; i++)
            {
                if (string.Equals(nekiTekst, xmlHolder.ChildNodes[randomNumber].ChildNodes[8].ChildNodes[i].InnerText.ToString(), System.StringComparison.CurrentCultureIgnoreCase))
                {
                    dasDass = true;
                }
            }
            if (dasDass)
            {
                FinalText.text = xmlHolder.ChildNodes[randomNumber].ChildNodes[8].ChildNodes[0].InnerText.ToString();
                klickNaFinal = false;
				oterFields[15].GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[3].ChildNodes[0].InnerText.ToString();
				oterFields[16].GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[5].ChildNodes[0].InnerText.ToString();
				oterFields[17].GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[7].ChildNodes[0].InnerText.ToString();
				oterFields[3].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[2].ChildNodes[0].InnerText.ToString();
				oterFields[4].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[2].ChildNodes[1].InnerText.ToString();
				oterFields[5].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[2].ChildNodes[2].InnerText.ToString();
				oterFields[6].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[2].ChildNodes[3].InnerText.ToString();
				oterFields[7].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[4].ChildNodes[0].InnerText.ToString();
				oterFields[8].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[4].ChildNodes[1].InnerText.ToString();
				oterFields[9].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[4].ChildNodes[2].InnerText.ToString();
				oterFields[10].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[4].ChildNodes[3].InnerText.ToString();
				oterFields[11].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[6].ChildNodes[0].InnerText.ToString();
				oterFields[12].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[6].ChildNodes[1].InnerText.ToString();
				oterFields[13].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[6].ChildNodes[2].InnerText.ToString();
				oterFields[14].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[6].ChildNodes[3].InnerText.ToString();
                if (PlayerPrefs.GetString("language", "Engleski") == "Arapski")
                {
                    FinalText.text = ArabicFixer.Fix(FinalText.text);
					oterFields[15].GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[15].GetChild(0).GetComponent<TextMesh>().text);
					oterFields[16].GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[16].GetChild(0).GetComponent<TextMesh>().text);
					oterFields[17].GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[17].GetChild(0).GetComponent<TextMesh>().text);
					oterFields[3].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[3].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[4].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[4].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[5].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[5].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[6].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[6].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[7].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[7].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[8].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[8].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[9].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[9].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[10].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[10].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[11].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[11].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[12].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[12].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[13].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[13].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
					oterFields[14].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(oterFields[14].GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
                }
				// Moves the highlight from blurz[3] to blurz[4] and starts the hand toward the
				// continue button.
				finalField.transform.localScale = new Vector3(1f, 1f, 0f);
                blurz[3].gameObject.SetActive(false);
                blurz[4].gameObject.SetActive(true);
                handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = false;
                dialogsToShow[3].gameObject.SetActive(false);
                textPrvi.gameObject.SetActive(true);
                textDrugi.gameObject.SetActive(false);
                finalAnswered = true;
            }
            else
            {
                // A miss puts the placeholder back and hides the final field, hand and dialog 3
                // behind the miss overlay.
                set2 = true;
                FinalText.text = finalSolutionText;
                blurMiss.gameObject.SetActive(true);
                wordMiss.gameObject.SetActive(true);
                handForMovez.gameObject.SetActive(false);
                dialogsToShow[3].gameObject.SetActive(false);
                finalField.gameObject.SetActive(false);
                klickNaFinal = false;
            }
        }
        // Each hand-move method runs every frame while its flag is set and clears that flag on
        // arrival.
        if (moveHandToA1)
        {
            moveHandAfterNameChange();
        }
        if (moveHandToAFinal)
        {
            moveHandAfterA1Press();
        }
        if (A1Guessed)
        {
            moveHandAfterA1IsGuessed();
        }
        if (finalAnswered)
        {
            moveHandAfterFinalIsGuessed();
        }
        if (clickNaContAfterPass)
        {
            contAfterPass();
        }
        if (clickNaContAfterTry1)
        {
            contAfterTry();
        }
    }

    /// <summary>
    /// Moves the hand a fixed step per frame along its local axes, so its speed depends on frame
    /// rate, until world y is 2.8 or less. An unrotated hand starting at world y 4.252 gets there
    /// in 37 frames, since 1.452 / 0.04 = 36.3. On arrival it allows A1 taps, shows dialog 1,
    /// switches jedan to dva, resumes flashing and sends event 1.
    /// </summary>
    void moveHandAfterNameChange()
    {
        if (handForMovez.transform.transform.position.y > 2.8f)
        {
            handForMovez.transform.Translate(new Vector3(-0.026f, -0.04f, 0));
        }
        else
        {
            moveHandToA1 = false;
            dopustiKlickNaA = true;
            dialogsToShow[1].gameObject.SetActive(true);
            jedan.gameObject.SetActive(false);
            dva.gameObject.SetActive(true);
            handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = true;
            if (!Application.isEditor)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    context.Call("getFlurryEventFromUnity", 1, 0);
            }
        }
    }

    /// <summary>
    /// Same pattern down to y 0.25 at 0.04 per frame. On arrival it switches dva to cetri, shows
    /// dialog 2 for the AFinal step, resumes flashing and sends event 2.
    /// </summary>
    void moveHandAfterA1Press()
    {
        if (handForMovez.transform.transform.position.y > 0.25f)
        {
            handForMovez.transform.Translate(new Vector3(0.01f, -0.04f, 0));
        }
        else
        {
            moveHandToAFinal = false;
            dva.gameObject.SetActive(false);
            cetri.gameObject.SetActive(true);
            dialogsToShow[2].gameObject.SetActive(true);
            handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = true;
            if (!Application.isEditor)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    context.Call("getFlurryEventFromUnity", 2, 0);
            }
        }
    }

    /// <summary>
    /// Moves mostly right, 0.04 across and 0.016 down per frame, until y drops to -0.63. It then
    /// switches cetri to tri, shows dialog 3 for the final field and sends event 3.
    /// </summary>
    void moveHandAfterA1IsGuessed()
    {

        if (handForMovez.transform.transform.position.y > -0.63f)
        {
            handForMovez.transform.Translate(new Vector3(0.04f, -0.016f, 0));
        }
        else
        {
            A1Guessed = false;
            cetri.gameObject.SetActive(false);
            tri.gameObject.SetActive(true);
            dialogsToShow[3].gameObject.SetActive(true);
            handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = true;
            if (!Application.isEditor)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    context.Call("getFlurryEventFromUnity", 3, 0);
            }
        }
    }

    /// <summary>
    /// Moves down until y reaches -4.585. It then shows the continue button with child 3 only,
    /// hides the skip button, switches tri to pet and sends event 4.
    /// </summary>
    void moveHandAfterFinalIsGuessed()
    {

        if (handForMovez.transform.transform.position.y > -4.585f)
        {
            handForMovez.transform.Translate(new Vector3(-0.02f, -0.06f, 0));
        }
        else
        {
            finalAnswered = false;
            dialogsToShow[4].gameObject.SetActive(true);
            tri.gameObject.SetActive(false);
            pet.gameObject.SetActive(true);
            handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = true;
            contButton.gameObject.SetActive(true);
            skipButton.gameObject.SetActive(false);
            contButton.GetChild(3).gameObject.SetActive(true);
            contButton.GetChild(4).gameObject.SetActive(false);
            if (!Application.isEditor)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    context.Call("getFlurryEventFromUnity", 4, 0);
            }
        }
        
    }
    /// <summary>
    /// Moves the hand back up, so the test is y &lt; 4.385 rather than &gt;. On arrival it sets
    /// both cont flags so the next button tap takes the second branch, shows dialog 5, switches pet
    /// back to jedan and sends event 5.
    /// </summary>
    void contAfterPass()
    {
        if (handForMovez.transform.transform.position.y < 4.385f)
        {
            handForMovez.transform.Translate(new Vector3(-0.036f, 0.12f, 0));
        }
        else
        {
            clickNaContAfterPass = false;
            pet.gameObject.SetActive(false);
            jedan.gameObject.SetActive(true);
            clickNaCont2 = true;
            clickNaCont1 = true;
			dialogsToShow[5].gameObject.SetActive(true);
            handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = true;
            if (!Application.isEditor)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    context.Call("getFlurryEventFromUnity", 5, 0);
            }
        }
    }

    /// <summary>
    /// Moves down until y reaches 3.685, then sets finalDialog so the next continue tap shows the
    /// last dialog, and sends event 6.
    /// </summary>
    void contAfterTry()
    {
        if (handForMovez.transform.transform.position.y > 3.685f)
        {
            handForMovez.transform.Translate(new Vector3(0.018f, -0.07f, 0));
        }
        else
        {
            clickNaContAfterTry1 = false;
            finalDialog = true;
			dialogsToShow[6].gameObject.SetActive(true);
            handForMovez.gameObject.GetComponent<HandFlashingScript>().enabled = true;
            if (!Application.isEditor)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    context.Call("getFlurryEventFromUnity", 6, 0);
            }
        }
    }

    /// <summary>
    /// hideInput hides the text field shown above the keyboard. The Open arguments ask for an empty
    /// default keyboard that is single-line, not secure, without autocorrection, and shown as an
    /// alert. The new keyboard replaces any earlier one, so done starts false.
    /// </summary>
    private void UpaliTastaturu()
    {
        TouchScreenKeyboard.hideInput = true;
        keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default, false, false, false, true);
    }

    /// <summary>
    /// Opens the keyboard only where touch keyboards are supported; elsewhere no keyboard is opened
    /// by this call.
    /// </summary>
    private void KlikNa2DObjekat(string imeObjekta)
    {
        if (TouchScreenKeyboard.isSupported)
        {
            Debug.Log("KLICK KLICK KLICK 123432142 ");
           UpaliTastaturu();
        }
    }

	/// <summary>
	/// Rebuilds step 0. It loads the database for IconID, sets the localized final placeholder,
	/// parses the XML, and loads A1's hidden clue from row node 0 child 0. It also puts letter
	/// labels back on the other fields and resets hand position, dialogs, overlays, markers,
	/// buttons and step flags.
	/// </summary>
	void RefreshTuta()
	{
		falseA1.text = "A1";
		editNamePlayer.GetComponent<BoxCollider>().enabled = true;
		int iconID = PlayerPrefs.GetInt("IconID", 0);
		// IconID picks the database and the placeholder. Every case except 15 sets
		// FinalText.fontSize, and only case 3 sets falseFinal.fontSize.
		switch (iconID)
		{
			case 0:
				aset = Resources.Load("database_english") as TextAsset;
				finalSolutionText = "Final solution";
				FinalText.text = "Final solution";
				falseFinal.text = "Final solution";
				FinalText.fontSize = 70;
				break;
			case 1:
				aset = Resources.Load("database_french") as TextAsset;
				FinalText.text = "Final";
				finalSolutionText = "Final";
				falseFinal.text = "Final";
				FinalText.fontSize = 70;
				break;
			case 2:
				aset = Resources.Load("database_spanish") as TextAsset;
				FinalText.text = "Final";
				finalSolutionText = "Final";
				falseFinal.text = "Final";
				FinalText.fontSize = 70;
				break;
			case 3:
				aset = Resources.Load("database_russian") as TextAsset;
				FinalText.text = "Окончательное решение";
				finalSolutionText = "Окончательное решение";
				falseFinal.text = "Окончательное решение";
				FinalText.fontSize = 60;
				falseFinal.fontSize = 60;
				break;
			case 4:
				aset = Resources.Load("database_portuguese") as TextAsset;
				FinalText.text = "Solução";
				finalSolutionText = "Solução";
				falseFinal.text = "Solução";
				FinalText.fontSize = 70;
				break;
			case 5:
				aset = Resources.Load("database_german") as TextAsset;
				FinalText.text = "Endergebnis";
				finalSolutionText = "Endergebnis";
				falseFinal.text = "Endergebnis";
				FinalText.fontSize = 70;
				break;
			case 6:
				aset = Resources.Load("database_arab") as TextAsset;
				FinalText.text = "النهائي ";
				finalSolutionText = "النهائي ";
				falseFinal.text = "النهائي ";
				FinalText.fontSize = 70;
				break;
			case 7:
				aset = Resources.Load("database_turkish") as TextAsset;
				FinalText.text = "Son çözüm";
				finalSolutionText = "Son çözüm";
				falseFinal.text = "Son çözüm";
				FinalText.fontSize = 70;
				break;
			case 8:
				aset = Resources.Load("database_italian") as TextAsset;
				FinalText.text = "Soluzione finale";
				finalSolutionText = "Soluzione finale";
				falseFinal.text = "Soluzione finale";
				FinalText.fontSize = 70;
				break;
			case 9:
				aset = Resources.Load("database_viatnamese") as TextAsset;
				FinalText.text = "Chung kết";
				finalSolutionText = "Chung kết";
				falseFinal.text = "Chung kết";
				FinalText.fontSize = 70;
				break;
			case 10:
				aset = Resources.Load("database_thai") as TextAsset;
				FinalText.text = "ผลสรุป";
				finalSolutionText = "ผลสรุป";
				falseFinal.text = "ผลสรุป";
				FinalText.fontSize = 70;
				break;
			case 11:
				aset = Resources.Load("database_polish") as TextAsset;
				FinalText.text = "Hasło końcowe";
				finalSolutionText = "Hasło końcowe";
				falseFinal.text = "Hasło końcowe";
				FinalText.fontSize = 70;
				break;
			case 12:
				aset = Resources.Load("database_serbian_latinic") as TextAsset;
				FinalText.text = "Finalno rešenje";
				finalSolutionText = "Finalno rešenje";
				falseFinal.text = "Finalno rešenje";
				FinalText.fontSize = 60;
				break;
			case 13:
				aset = Resources.Load("database_serbian_cyrilic") as TextAsset;
				FinalText.text = "Финално решење";
				finalSolutionText = "Финално решење";
				falseFinal.text = "Финално решење";
				FinalText.fontSize = 60;
				break;
			case 14:
				aset = Resources.Load("database_croatian") as TextAsset;
				FinalText.text = "Finalno rešjenje";
				finalSolutionText = "Finalno rešjenje";
				falseFinal.text = "Finalno rešjenje";
				FinalText.fontSize = 60;
				break;
			case 15:
				aset = Resources.Load("database_chinese") as TextAsset;
				FinalText.text = "最终答案";
				finalSolutionText = "最终答案";
				falseFinal.text = "最终答案";
				break;
		}
		// With int bounds Random.Range excludes the upper bound, so Random.Range(0, 1) is 0. When
		// aset is set, randomNumber keeps its static value.
		if (aset == null)
			randomNumber = Random.Range(0, 1);
		// TextAsset.ToString gives the asset text, which is parsed whole. xmlHolder is the
		// document's first node, so the rows must be its children.
		XmlDocument aaa = new XmlDocument();
		aaa.LoadXml(aset.ToString());
		xmlHolder = aaa.FirstChild;

		// The clue is loaded into A1's hidden child now, ahead of the reveal tap.
		A1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[0].ChildNodes[0].InnerText.ToString();
		if (PlayerPrefs.GetString("language", "Engleski") == "Arapski")
		{
			A1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(A1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
		}
		// Letter labels go back on every field a correct answer may have overwritten.
		falseA.text = "A";

		A1.GetChild(0).gameObject.SetActive(true);
		A1.GetChild(1).gameObject.SetActive(false);
		oterFields[15].GetChild(0).GetComponent<TextMesh>().text = "B";
		oterFields[16].GetChild(0).GetComponent<TextMesh>().text = "C";
		oterFields[17].GetChild(0).GetComponent<TextMesh>().text = "D";
		oterFields[3].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "B1";
		oterFields[4].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "B2";
		oterFields[5].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "B3";
		oterFields[6].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "B4";
		oterFields[7].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "C1";
		oterFields[8].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "C2";
		oterFields[9].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "C3";
		oterFields[10].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "C4";
		oterFields[11].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "D1";
		oterFields[12].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "D2";
		oterFields[13].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "D3";
		oterFields[14].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "D4";
		oterFields[0].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "A2";
		oterFields[1].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "A3";
		oterFields[2].GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "A4";

		// Start position in parent space, while the move thresholds test world y.
		handForMovez.transform.localPosition = new Vector3(-0.04f, 4.252f, 0);
		// Only dialog 0 and blurz[0] start visible, matching the rename step.
		dialogsToShow[0].gameObject.SetActive(true);
		dialogsToShow[1].gameObject.SetActive(false);
		dialogsToShow[2].gameObject.SetActive(false);
		dialogsToShow[3].gameObject.SetActive(false);
		dialogsToShow[4].gameObject.SetActive(false);
		dialogsToShow[5].gameObject.SetActive(false);
		dialogsToShow[6].gameObject.SetActive(false);
		dialogsToShow[7].gameObject.SetActive(false);
		blurz[0].gameObject.SetActive(true);
		blurz[1].gameObject.SetActive(false);
		blurz[2].gameObject.SetActive(false);
		blurz[3].gameObject.SetActive(false);
		blurz[4].gameObject.SetActive(false);
		blurz[5].gameObject.SetActive(false);
		blurz[6].gameObject.SetActive(false);
		blurMiss.gameObject.SetActive(false);
		textPrvi.gameObject.SetActive(true);
		textDrugi.gameObject.SetActive(false);
		// Clearing the step flags stops hand moves and keyboard checks from carrying over. The
		// keyboard field is kept, and it is only read while one of these flags is set.
		changeNamePressed = false;
		moveHandToA1 = false;
		moveHandToAFinal = false;
		clickOnAFinal = false;
		A1Guessed = false;
		klickNaFinal = false;
		finalAnswered = false;
		clickNaContAfterPass = false;
		clickNaCont1 = false;
		clickNaCont2 = false;
		clickNaContAfterTry1 = false;
		finishedTut = false;
		finalDialog = false;
		dopustiKlickNaA = false;
		// The continue button stays hidden, with both children off, until
		// moveHandAfterFinalIsGuessed; skip is offered from the start.
		contButton.GetChild(3).gameObject.SetActive(false);
		contButton.GetChild(4).gameObject.SetActive(false);
		contButton.gameObject.SetActive(false);
		skipButton.gameObject.SetActive(true);
		// Marker jedan is the active one for step 0.
		jedan.gameObject.SetActive(true);
		dva.gameObject.SetActive(false);
		tri.gameObject.SetActive(false);
		cetri.gameObject.SetActive(false);
		pet.gameObject.SetActive(false);
		handForMovez.gameObject.SetActive(true);
	}
}
