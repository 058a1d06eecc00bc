/*
 * Runs answer entry for five slots: four columns at indices 0-3 and a final field at index 4. Text
 * typed on the touch keyboard is checked against the accepted answers in MainScript.s_Finals.
 * Update first turns a press and a release on the same object into a tap, finds the tapped index
 * in dugmici, and applies the single-player (Statics.s_P1) or two-player (Statics.s_P2) gate
 * before KlikNa2DObjekat opens the keyboard. The rest of Update polls that keyboard each frame: a
 * right answer shows the stored answer and marks the column or ends the final, while a wrong
 * answer resets the label and, in two-player mode, can cost a try and passes the turn. State is
 * shared through statics here and in MainScript, Click, Statics and CloseLayouts, and
 * indeksteksttest must still hold the tapped index when the keyboard finishes.
 */
using UnityEngine;
using ArabicSupport;

public class FinalAnswersEditText : MonoBehaviour
{
	/// <summary>
	/// Tappable slot objects; a position in this array is the same index used for tekst,
	/// s_findalFildsGuessed and MainScript.s_Finals, with 4 handled as the final field.
	/// </summary>
	public Transform[] dugmici;
	/// <summary>
	/// Labels for the slots; they show a placeholder, the stored answer or, for a two-player final,
	/// the typed text.
	/// </summary>
	public TextMesh[] tekst;
	/// <summary>
	/// Guessed flag per slot, recreated with five false entries in Start; a true entry stops that
	/// slot from opening the keyboard or having an answer checked.
	/// </summary>
	public static bool[] s_findalFildsGuessed;
    /// <summary>
    /// Tries left per player, starting at 3; dropping to 2, 1 and 0 hides the g1, g2 and r1 icons
    /// of that player in turn.
    /// </summary>
    public static int s_numberOfTrysPlayer1=3;
    public static int s_numberOfTrysPlayer2=3;
	/// <summary>
	/// Index of the slot whose keyboard answer is pending; -1 means none.
	/// </summary>
	private int indeksteksttest=-1;
	/// <summary>
	/// Name of the tapped object, passed to KlikNa2DObjekat, which does not read it.
	/// </summary>
	private string rez2dKamera2;
	TouchScreenKeyboard keyboard;
    /// <summary>
    /// In two-player mode, set by a wrong answer and blocks column slots from opening the keyboard;
    /// this class clears it only when MainScript.fieldsOpenedinRandomFunction is 16.
    /// </summary>
    public static bool s_playerTryedToAnswer=false;
    public Transform openAtLeastOne;
    /// <summary>
    /// Makes the openAtLeastOne popup appear once; this class sets it but never clears it.
    /// </summary>
    public static bool s_checkForPass;
    public Transform finalAllFinalPrejebotina;
    public Transform finishAtLeastOne;
    /// <summary>
    /// Makes the finishAtLeastOne popup appear once, in the same way as s_checkForPass.
    /// </summary>
    public static bool s_checkForPassFinished;
    public Transform sound;
    /// <summary>
    /// Try icons, hidden one per lost try as described for the try counters.
    /// </summary>
    public Transform p1g1;
    public Transform p1g2;
    public Transform p1r1;
    public Transform p2g1;
    public Transform p2g2;
    public Transform p2r1;
    /// <summary>
    /// Single-player count of column answer attempts; an attempt is allowed only while this stays
    /// below Click.s_openedFields.
    /// </summary>
    public static int s_numberOfClicks=0;
    /// <summary>
    /// Single-player counter for the final field: set to s_numberOfClicks after a column attempt
    /// and raised by one for each final attempt.
    /// </summary>
    public static int s_iAmAbleToClickFinalField=0;
    /// <summary>
    /// Turn indicators, swapped after every two-player wrong answer.
    /// </summary>
    public Transform player1IsPlaying;
    public Transform player2IsPlaying;
    public PlaySounds pSounds;
    /// <summary>
    /// Set once a wrong answer has been handled for the current keyboard result, so the penalty,
    /// sound and turn switch run only once; the judged keyboard is dropped, and every new keyboard
    /// opening clears it.
    /// </summary>
    bool prosaoKrozOvoGovno=false;

    /// <summary>
    /// Object under the pointer at press time; the release must hit this same object for a tap to
    /// count.
    /// </summary>
    private Transform tempTransform;

	/// <summary>
	/// Opens a single-line keyboard with empty text, with autocorrection and secure entry off,
	/// alert style on, and the input field hidden. Each call replaces keyboard, so an earlier
	/// keyboard is no longer polled.
	/// </summary>
	void UpaliTastaturu()
	{                 
		TouchScreenKeyboard.hideInput = true;
		keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default, false, false, false, true);
	}
	
	/// <summary>
	/// Opens the keyboard only where a touch keyboard is supported; elsewhere nothing happens and
	/// keyboard keeps its previous value.
	/// </summary>
	void KlikNa2DObjekat(string imeObjekta)
	{	
		if (TouchScreenKeyboard.isSupported == true) {	
			UpaliTastaturu ();
		}
	}
	
	/// <summary>
	/// Only the guessed flags are reset here; the static try and click counters keep their current
	/// values.
	/// </summary>
	void Start ()
	{
		s_findalFildsGuessed=new bool[5];
		s_findalFildsGuessed[0]=false;
		s_findalFildsGuessed[1]=false;
		s_findalFildsGuessed[2]=false;
		s_findalFildsGuessed[3]=false;
		s_findalFildsGuessed[4]=false;
	}

	void Update ()
	{
        // tempTransform is cleared first, so a press on empty space can never match a later
        // release.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit1;
            tempTransform = null;
            if (Physics.Raycast(ray1, out hit1) && hit1.transform != null)
            {
                tempTransform = hit1.transform;
            }
        }  
		// Taps are handled only on release, only while the final is unfinished, and only when one
		// player mode is set.
		if(Input.GetMouseButtonUp (0) && MainScript.s_finishedFinal==false)
		{
                if (Statics.s_P1 == true || Statics.s_P2 == true)
                {
                    // Reset before the raycast, so a release that hits no slot leaves nothing
                    // pending and an open keyboard is no longer judged.
                    indeksteksttest = -1;
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hit;
                    // Counts the tap only when the release hits the same object as the press.
                    if (Physics.Raycast(ray, out hit) && hit.transform == tempTransform)
                    {
                        for (int i = 0; i < dugmici.Length; i++)
                        {
                            if (hit.transform == dugmici[i])
                            {
                                indeksteksttest = i;
                                if (indeksteksttest == 4)
                                {
                                    // The final field needs at least one column solved; otherwise
                                    // the popup branch below runs once.
                                    if (s_findalFildsGuessed[0] != false || s_findalFildsGuessed[1] != false || s_findalFildsGuessed[2] != false || s_findalFildsGuessed[3] != false)
                                    {
                                        rez2dKamera2 = hit.transform.name;
                                        if (s_findalFildsGuessed[indeksteksttest] == false)
                                        {
                                            if (Statics.s_P1 == true)
                                            {
                                            // Single-player final-field gate, sharing the budget
                                            // of opened fields with column attempts. Example: with
                                            // Click.s_openedFields at 3 and two column attempts,
                                            // both counters are 2. The first final tap passes on
                                            // equality and raises this counter to 3, the second
                                            // passes because 3 <= 3 and raises it to 4, and a
                                            // third is refused until more fields open or
                                            // s_numberOfClicks reaches 16.
                                            if( ( s_iAmAbleToClickFinalField == s_numberOfClicks || s_numberOfClicks >= 16 ) ||s_iAmAbleToClickFinalField <= Click.s_openedFields)
                                            {
                                                KlikNa2DObjekat(rez2dKamera2);
                                                s_iAmAbleToClickFinalField++;
                                                prosaoKrozOvoGovno=false;
                                            }
                                            }
                                            // Two-player mode: once all four columns are solved,
                                            // each tap on the final field costs the current player
                                            // one try before the keyboard check below.
                                            if (Statics.s_P2 == true)
                                            {
                                            if (s_findalFildsGuessed[0] == true && s_findalFildsGuessed[1] == true && s_findalFildsGuessed[2] == true && s_findalFildsGuessed[3] == true)
                                            {
                                                if (MainScript.player1 == true)
                                                {
                                                    Debug.Log("ZEN KOI FISH 4 PLAYER 1");
                                                    s_numberOfTrysPlayer1--;
                                                    prosaoKrozOvoGovno=false;
                                                    if (s_numberOfTrysPlayer1 == 2)
                                                    {
                                                        p1g1.gameObject.SetActive(false);
                                                    }
                                                    if (s_numberOfTrysPlayer1 == 1)
                                                    {
                                                        p1g2.gameObject.SetActive(false);
                                                    }
                                                    if (s_numberOfTrysPlayer1 == 0)
                                                    {
                                                        p1r1.gameObject.SetActive(false);
                                                    }
                                                }
                                                if (MainScript.player2 == true)
                                                {
                                                    Debug.Log("ZEN KOI FISH 4 PLAYER 2");
                                                    s_numberOfTrysPlayer2--;
                                                    prosaoKrozOvoGovno=false;
                                                    if (s_numberOfTrysPlayer2 == 2)
                                                    {
                                                        p2g1.gameObject.SetActive(false);
                                                    }
                                                    if (s_numberOfTrysPlayer2 == 1)
                                                    {
                                                        p2g2.gameObject.SetActive(false);
                                                    }
                                                    if (s_numberOfTrysPlayer2 == 0)
                                                    {
                                                        p2r1.gameObject.SetActive(false);
                                                    }
                                                }

                                                // Ends the final only when both counts are below
                                                // zero, for example 3 reduced to -1 by four losses,
                                                // and reveals the first accepted final answer.
                                                if (s_numberOfTrysPlayer1 < 0 && s_numberOfTrysPlayer2 < 0)
                                                {
                               
                                                    Debug.Log("ZEN KOI FISH 4");
                                                    MainScript.s_finishedFinal = true;
                                                    MainScript.s_timeOver = true;
                                                    finalAllFinalPrejebotina.GetChild(0).GetComponent<TextMesh>().text = MainScript.s_Finals[4].ChildNodes[0].InnerText.ToString();
                                                    // The shown answer is reshaped with ArabicFixer only
                                                    // when the stored language preference equals this
                                                    // value; the default preference skips it.
                                                    if(PlayerPrefs.GetString("language","Engleski")=="Arapski")
                                                    {
                                                        finalAllFinalPrejebotina.GetChild(0).GetComponent<TextMesh>().text=
                                                            ArabicFixer.Fix(finalAllFinalPrejebotina.GetChild(0).GetComponent<TextMesh>().text);
                                                    }

                                                }
                                            }
                                            Debug.Log("GOVEDO PRE");
                                            // In two-player mode the final keyboard opens only if
                                            // Click.s_playerOpendSingleField is set,
                                            // MainScript.fieldsOpenedinRandomFunction is 16, or
                                            // all four columns are solved.
                                            if( Click.s_playerOpendSingleField==true || MainScript.fieldsOpenedinRandomFunction==16 || (s_findalFildsGuessed[0] == true && s_findalFildsGuessed[1] == true && s_findalFildsGuessed[2] == true && s_findalFildsGuessed[3] == true) )
                                            {
                                                KlikNa2DObjekat(rez2dKamera2);
                                                prosaoKrozOvoGovno=false;
                                                Debug.Log("GOVEDO POSLE");
                                            }
                                               
                                            }
                                        }
                                    }
                                    else if (s_checkForPassFinished == false)
                                    {
                                        finishAtLeastOne.gameObject.SetActive(true);
			                            CloseLayouts.showedLayout [6] = true;
                                        CloseLayouts.showedLayout [1] = false;
                                        s_checkForPassFinished = true;
                                    }
                                }
                                // The < 4 test runs first, so index 4 never reaches
                                // Click.s_atLeastOneOpened; a column accepts an answer only when
                                // its entry there is true.
                                if (indeksteksttest < 4 && Click.s_atLeastOneOpened[indeksteksttest])
                                {
                                    rez2dKamera2 = hit.transform.name;
                                    if (s_findalFildsGuessed[indeksteksttest] == false)
                                    {
                                    if(Statics.s_P1==true)
                                    { 
                                    // Each single-player column attempt uses up one opened field.
                                    // Example: with Click.s_openedFields at 3 and no attempts yet,
                                    // three taps open the keyboard and raise s_numberOfClicks to
                                    // 3; a fourth is refused unless Click.s_openedFields reaches
                                    // 16.
                                    if (s_numberOfClicks < Click.s_openedFields) 
                                        {
                                            s_numberOfClicks++;
                                            // Aligns the final-field counter with the click count,
                                            // so the next final tap passes its equality test.
                                            s_iAmAbleToClickFinalField=s_numberOfClicks;
                                            KlikNa2DObjekat(rez2dKamera2);
                                        prosaoKrozOvoGovno=false;
                                        }
                                        else if (Click.s_openedFields>=16)
                                        {
                                            KlikNa2DObjekat(rez2dKamera2);
                                        prosaoKrozOvoGovno=false;
                                        }
                                        
                                    }
                                // Two-player column slots open freely until a wrong answer sets
                                // s_playerTryedToAnswer.
                                if (Statics.s_P2 == true && s_playerTryedToAnswer == false) 
                                    {
                                    Debug.Log("OVDE MOZDA ?????????????????");
                                        KlikNa2DObjekat (rez2dKamera2);
                                    prosaoKrozOvoGovno=false;
                                    }
                                    }
                                }
                                else if (indeksteksttest < 4 && s_checkForPass == false)
                                {
                                    openAtLeastOne.gameObject.SetActive(true);
                                    CloseLayouts.showedLayout[5] = true;
                                    CloseLayouts.showedLayout[1] = false;
                                    s_checkForPass = true;
                                }
                            }
                        }
                    }
                }
        }
        // Polled every frame, not only after taps; it needs a pending index, a finished keyboard,
        // an unsolved slot and non-empty text. An empty submission leaves keyboard set, so nothing
        // is judged until a new keyboard replaces it.
        if (indeksteksttest != -1 && keyboard!=null && keyboard.done == true && s_findalFildsGuessed[indeksteksttest] == false && keyboard.text != string.Empty)
        {
            Debug.Log("PROSAO OVUDA YOLO");
            string keypadText = keyboard.text;
            bool ocigledno=false;
            // Any child node of the slot's entry counts as correct, compared in the current
            // culture without case; for example, a typed lower-case answer matches a stored
            // upper-case one.
            for (int boss = 0; boss < MainScript.s_Finals[indeksteksttest].ChildNodes.Count; boss++)
            {
                if (string.Equals(keypadText, MainScript.s_Finals[indeksteksttest].ChildNodes[boss].InnerText.ToString(), System.StringComparison.CurrentCultureIgnoreCase))
                {
                    ocigledno = true;
                }
            }
            if (ocigledno == true)
            {
                    // The final's guessed flag is never set; setting MainScript.s_finishedFinal
                    // ends input instead, because taps are ignored once it is true.
                    if (indeksteksttest == 4)
                    {

                        if(Statics.s_P1==true)
                        {
                            // Single-player shows child 0 of the answer list in place of the typed
                            // text, reshaped when the language preference selects it.
                            tekst[indeksteksttest].text = keypadText;
                            tekst[indeksteksttest].text = MainScript.s_Finals[indeksteksttest].ChildNodes[0].InnerText.ToString(); //znaci opet fixas text da bude u skladu sa tacnim tekstom
						if(PlayerPrefs.GetString("language","Engleski")=="Arapski")
						{
							tekst[indeksteksttest].text=ArabicFixer.Fix(tekst[indeksteksttest].text);
						}
                            MainScript.s_finishedFinal = true;
                            
                        }
                        if (Statics.s_P2 == true)
                        {
                            // Two-player keeps the player's own typed text on the final field.
                            tekst[indeksteksttest].text = keypadText;
                            MainScript.s_finishedFinal=true;
                        }
                    Debug.Log("MOJ RETARDIRANI DRUGAR LOG BR 1");
                    // The SOUND preference defaults to "TRUE", so the sound plays when the
                    // preference was never saved.
                    if(PlayerPrefs.GetString("SOUND","TRUE")=="TRUE")
                        {
                            pSounds.PustiZvuk(3);
                        }
                    }
                    else
                    {
                        // A correct column answer shows child 0 and marks the slot solved in both
                        // modes; only two-player plays the sound here.
                        if (Statics.s_P1 == true)
                        {
                            tekst[indeksteksttest].text = keypadText;
                            tekst[indeksteksttest].text = MainScript.s_Finals[indeksteksttest].ChildNodes[0].InnerText.ToString(); //znaci opet fixas text da bude u skladu sa tacnim tekstom
						if(PlayerPrefs.GetString("language","Engleski")=="Arapski")
						{
							tekst[indeksteksttest].text=ArabicFixer.Fix(tekst[indeksteksttest].text);
						}
                            s_findalFildsGuessed[indeksteksttest] = true;
                        }

                        if (Statics.s_P2 == true)
                        {
                            tekst[indeksteksttest].text = keypadText;
                        tekst[indeksteksttest].text = MainScript.s_Finals[indeksteksttest].ChildNodes[0].InnerText.ToString(); //znaci opet fixas text da bude u skladu sa tacnim tekstom
						if(PlayerPrefs.GetString("language","Engleski")=="Arapski")
						{
							tekst[indeksteksttest].text=ArabicFixer.Fix(tekst[indeksteksttest].text);
						}
                            s_findalFildsGuessed[indeksteksttest] = true;
                        Debug.Log("MOJ RETARDIRANI DRUGAR LOG BR 2");
                        if(PlayerPrefs.GetString("SOUND","TRUE")=="TRUE")
                        {
                            pSounds.PustiZvuk(3);
                        }
                        }
                    }
                }
            else
            {
                // Single-player wrong answer: only the label goes back to its placeholder, and
                // only while time is not over; no try is lost and the turn is kept.
                if(Statics.s_P1==true && prosaoKrozOvoGovno==false)
                    {
                    prosaoKrozOvoGovno=true;
                        if (MainScript.s_timeOver == false)
                        {
                            if (indeksteksttest == 0)
                            {
                                tekst[indeksteksttest].text = "A";
                            }
                            if (indeksteksttest == 1)
                            {
                                tekst[indeksteksttest].text = "B";
                            }
                            if (indeksteksttest == 2)
                            {
                                tekst[indeksteksttest].text = "C";
                            }
                            if (indeksteksttest == 3)
                            {
                                tekst[indeksteksttest].text = "D";
                            }
                            if (indeksteksttest == 4)
                            {
                                tekst[indeksteksttest].text = "FINAL";
                            }
                        Debug.Log("MOJ RETARDIRANI DRUGAR LOG BR 3");
                        }
                        
                    }
                // Two-player wrong answer: blocks further column answers, restarts both timers at
                // 25, clears Click.s_playerOpendSingleField, and then passes the turn.
                if(Statics.s_P2==true && prosaoKrozOvoGovno==false)
                {
					s_playerTryedToAnswer = true;
                    prosaoKrozOvoGovno=true;
                    MainScript.pustiZvuk=false;
                    MainScript.s_player1TimeLeft = 25;
                    MainScript.s_player2TimeLeft = 25;
                    // Clearing this takes away one of the three conditions that let the final
                    // keyboard open in two-player mode.
                    Click.s_playerOpendSingleField=false;
                        if(PlayerPrefs.GetString("SOUND","TRUE")=="TRUE")
                        {
                            pSounds.PustiZvuk(2);
                        }
                        if (MainScript.s_timeOver == false)
                        {
                            if (indeksteksttest == 0)
                            {
                                tekst[indeksteksttest].text = "A";
                            }
                            if (indeksteksttest == 1)
                            {
                                tekst[indeksteksttest].text = "B";
                            }
                            if (indeksteksttest == 2)
                            {
                                tekst[indeksteksttest].text = "C";
                            }
                            if (indeksteksttest == 3)
                            {
                                tekst[indeksteksttest].text = "D";
                            }
                            // The final field's placeholder is chosen by the IconID preference, 0
                            // to 15; any other value leaves the label unchanged.
                            if (indeksteksttest == 4)
                            {
                            int iconTemp=PlayerPrefs.GetInt("IconID",0);
                            switch (iconTemp)
                            {
                            case 0:
                                tekst [indeksteksttest].text = "FINAL SOLUTION";
                                break;
                            case 1:
                                tekst [indeksteksttest].text = "Final";
                                break;
                            case 2:
                                tekst [indeksteksttest].text = "Final";
                                break;
                            case 3:
                                tekst [indeksteksttest].text = "Окончательное решение";
                                break;
                            case 4:
                                tekst [indeksteksttest].text = "Solução";
                                break;
                            case 5:
                                tekst [indeksteksttest].text = "Endergebnis";
                                break;
                            case 6:
                                tekst [indeksteksttest].text = "النهائي ";
                                break;
                            case 7:
                                tekst [indeksteksttest].text = "Son çözüm";
                                break;
                            case 8:
                                tekst [indeksteksttest].text = "Soluzione finale";
                                break;
                            case 9:
                                tekst [indeksteksttest].text = "Chung kết";
                                break;
                            case 10:
                                tekst [indeksteksttest].text = "ผลสรุป";
                                break;
                            case 11:
                                tekst [indeksteksttest].text = "Hasło końcowe";
                                break;
                            case 12:
                                tekst [indeksteksttest].text = "Finalno rešenje";
                                break;
                            case 13:
                                tekst [indeksteksttest].text = "Финално решење";
                                break;
                            case 14:
                                tekst [indeksteksttest].text = "Finalno rešjenje";
                                break;
                            case 15:
                                tekst [indeksteksttest].text = "最终答案";
                                break;
                            default:
                                break;
                            }
                            }
                            // Reached only while time is not over; it keeps the slot unsolved for
                            // the next player.
                            s_findalFildsGuessed[indeksteksttest] = false;
                        }
                    // When MainScript.fieldsOpenedinRandomFunction is 16, the wrong answer also
                    // costs the answering player a try and reopens answering at once for the next
                    // player.
                    if (MainScript.fieldsOpenedinRandomFunction == 16 )
                    {
                        Click.s_playerOpendSingleField = true;
					s_playerTryedToAnswer = false;
                        if (MainScript.player1 == true)
                        {
                            Debug.Log("ZEN KOI FISH 5 PLAYER 1");
                            s_numberOfTrysPlayer1--;
                            if (s_numberOfTrysPlayer1 == 2)
                            {
                                p1g1.gameObject.SetActive(false);
                            }
                            if (s_numberOfTrysPlayer1 == 1)
                            {
                                p1g2.gameObject.SetActive(false);
                            }
                            if (s_numberOfTrysPlayer1 == 0)
                            {
                                p1r1.gameObject.SetActive(false);
                            }
                            Debug.Log("ZEN KOI FISH 5 PLAYER 1 " + s_numberOfTrysPlayer1);
                        }
                        if (MainScript.player2 == true)
                        {
                            Debug.Log("ZEN KOI FISH 5 PLAYER 2");
                            s_numberOfTrysPlayer2--;
                            if (s_numberOfTrysPlayer2 == 2)
                            {
                                p2g1.gameObject.SetActive(false);
                            }
                            if (s_numberOfTrysPlayer2 == 1)
                            {
                                p2g2.gameObject.SetActive(false);
                            }
                            if (s_numberOfTrysPlayer2 == 0)
                            {
                                p2r1.gameObject.SetActive(false);
                            }
                            Debug.Log("ZEN KOI FISH 5 PLAYER 2 " + s_numberOfTrysPlayer2);
                        }
                        // Here the final ends when both counts are exactly 0, unlike the
                        // below-zero test in the tap branch, and child 0 of the final entry is
                        // revealed.
                        if (s_numberOfTrysPlayer2 == 0 && s_numberOfTrysPlayer1 == 0)
                        {
                            Debug.Log("ZEN KOI FISH 5");
                            MainScript.s_finishedFinal = true;
                            MainScript.s_timeOver = true;
                            finalAllFinalPrejebotina.GetChild(0).GetComponent<TextMesh>().text = MainScript.s_Finals[4].ChildNodes[0].InnerText.ToString();
                            if(PlayerPrefs.GetString("language","Engleski")=="Arapski")
                            { 
                                finalAllFinalPrejebotina.GetChild(0).GetComponent<TextMesh>().text=
                                    ArabicFixer.Fix(finalAllFinalPrejebotina.GetChild(0).GetComponent<TextMesh>().text);
                            }
                            
                        }
                    }
                    MainScript.player1 = !MainScript.player1; //ovo je hack koji omogucava da mi ne popravljamo sve na dosta mestima
                    MainScript.player2 = !MainScript.player2;
                        // Shows the indicator of the player who now has the turn, matching the
                        // flags just flipped.
                        if (MainScript.player1 == true)
                        {
                            player2IsPlaying.gameObject.SetActive(false);
                            player1IsPlaying.gameObject.SetActive(true);
                        }
                        if (MainScript.player2 == true)
                        {
                            player2IsPlaying.gameObject.SetActive(true);
                            player1IsPlaying.gameObject.SetActive(false);
                        }
                }
            }
            // Dropping the keyboard after any judged answer stops the same text from being judged
            // again on the next frame.
            keyboard = null;
        }
    }
}
