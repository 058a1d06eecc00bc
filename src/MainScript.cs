/*
 * Runs one round of a word-guessing board of sixteen hidden fields in four groups of four, each
 * group with its own final answer plus one overall final, in solo or two-player mode. Start resets
 * the per-group arrays and calls SetScene, which parses a language-specific XML database, picks a
 * random game and writes its texts into the fields and into s_Finals. Each frame, Update counts
 * down the turn timers, switches turns on timeout or on a pass tap (opening a random field when
 * the player opened none), and calls OpenRest once a group final is guessed or the round is
 * finished. OpenRest reveals and scores each solved group once, then ends the round, picks the
 * winner message and updates the ad and prompt counters kept in PlayerPrefs. Much of the state is
 * shared through static fields of this class and of Click, FinalAnswersEditText, CloseLayouts,
 * TimeToWait and Statics.
 */
using UnityEngine;

using System.Xml;
using System;
using ArabicSupport;

/// <summary>
/// Start sets s_maxPoints, fieldDoesntCount and s_Finals afresh; the other static fields below keep
/// whatever value they already had when a new instance starts.
/// </summary>
public class MainScript : MonoBehaviour
{
	public Transform startMenuLayout;
	public Transform settingsMenyLayout;

	/// <summary>
	/// Five nodes of the chosen game: indices 0-3 are the group finals taken from the game's child
	/// nodes 1, 3, 5 and 7, and index 4 is child node 8, the overall final. Their text is read as
	/// ChildNodes[0].InnerText.
	/// </summary>
	public static XmlNode[] s_Finals;
	/// <summary>
	/// Once true, Update stops both timers and calls OpenRest every frame, which reveals every
	/// group and runs the end-of-round block. Set here on solo timeout and when the tries counters
	/// in FinalAnswersEditText run out.
	/// </summary>
	public static bool s_finishedFinal;
	/// <summary>
	/// Set at the end of OpenRest's end-of-round block. After that no group is revealed or scored
	/// again, and Update rewrites the overall final text each frame.
	/// </summary>
	bool gameOver;
	/// <summary>
	/// One flag per group, set after that group has been revealed and scored. OpenRest runs every
	/// frame while any final is guessed, so without this a group's points would be added again on
	/// each frame.
	/// </summary>
	bool[] fieldDoesntCount;

	/// <summary>
	/// Group 0. Every field transform needs child 0 (the covered face) and child 1 (the revealed
	/// face, whose child 0 carries the TextMesh). A field counts as open when child 1 is active.
	/// </summary>
	public Transform upperLeft1;
	public Transform upperLeft2;
	public Transform upperLeft3;
	public Transform upperLeft4;

	/// <summary>
	/// Group 1, filled from the game's child node 2 and solved by s_Finals[1].
	/// </summary>
	public Transform upperRight1;
	public Transform upperRight2;
	public Transform upperRight3;
	public Transform upperRight4;

	/// <summary>
	/// Group 2, filled from the game's child node 4 and solved by s_Finals[2].
	/// </summary>
	public Transform lowerLeft1;
	public Transform lowerLeft2;
	public Transform lowerLeft3;
	public Transform lowerLeft4;

	/// <summary>
	/// Group 3, filled from the game's child node 6 and solved by s_Finals[3].
	/// </summary>
	public Transform lowerRight1;
	public Transform lowerRight2;
	public Transform lowerRight3;
	public Transform lowerRight4;

	/// <summary>
	/// Each of these shows its text on child 0's TextMesh. The texts are written only in OpenRest's
	/// end-of-round block and, for finalAllFinal, again each frame in Update.
	/// </summary>
	public Transform finalUpperLeft;
	public Transform finalUpperRight;
	public Transform finalLowerLeft;
	public Transform finalLowerRight;
	public Transform finalAllFinal;

	/// <summary>
	/// Solo-mode countdown in seconds. Its starting value comes from the inspector, since nothing
	/// here assigns it before counting down.
	/// </summary>
	public float playerTimer;

	public TextMesh timer;

	public TextMesh score;
	public static bool s_timeOver;

	private int scorePlayer1;
	private int scorePlayer2;

	public TextMesh score1;
	public TextMesh score2;

	public TextMesh timer1;
	public TextMesh timer2;

	/// <summary>
	/// Seconds left in each player's two-player turn. Every turn switch puts both back to 25;
	/// openFields sets the opponent's clock to 15 instead.
	/// </summary>
	public static float s_player1TimeLeft = 25;
	public static float s_player2TimeLeft = 25;

	/// <summary>
	/// Whose turn it is in two-player mode. Each switch in this file sets one to true and the other
	/// to false.
	/// </summary>
	public static bool player1;
	public static bool player2;

	/// <summary>
	/// pustiZvuk1 is cleared by a pass tap, so the turn-change check in Update skips its
	/// PustiZvuk(8) call for that one switch. Both are set back to true after any detected switch.
	/// </summary>
	public static bool pustiZvuk = true;
	public static bool pustiZvuk1 = true;

	/// <summary>
	/// Points a group is still worth, starting at 9 and lowered by one for each field
	/// OpenRandomField opens in that group. So 9 minus the value is the number of random openings
	/// in that group.
	/// </summary>
	public static int[] s_maxPoints;

	/// <summary>
	/// Whether the last OpenRandomField pick hit a covered field. A false value makes the method
	/// pick again.
	/// </summary>
	bool randomFieldOpened;

	/// <summary>
	/// Running count of opened fields. OpenRandomField and OpenRest add to it, and Update forces it
	/// to 16 once all four group finals are guessed. Reaching 16 is how OpenRandomField knows the
	/// board is full.
	/// </summary>
	public static int fieldsOpenedinRandomFunction;

	public Transform player1IsPlaying;
	public Transform player2IsPlaying;

	public Transform endgameMultiplayerScreen;
	public TextMesh whoWon;

	/// <summary>
	/// Copy of the persisted TELLUSWHY counter, used only in OpenRest's end-of-round block.
	/// </summary>
	int tellUsWhy;
	public Transform tellUsWhyLayout;

	public Transform watchVideoLayout;

	TouchScreenKeyboard keyboard;

	public Transform passButton;
	public Transform gameScreen;

	/// <summary>
	/// Set true when a two-player turn ends by timeout. Nothing in this file clears it.
	/// </summary>
	public static bool s_promenio;
	/// <summary>
	/// Player 1's try indicators. Each is hidden as s_numberOfTrysPlayer1 drops to 2, 1 and 0
	/// respectively; p2g1, p2g2 and p2r1 do the same for player 2.
	/// </summary>
	public Transform p1g1;
	public Transform p1g2;
	public Transform p1r1;

	public Transform p2g1;
	public Transform p2g2;
	public Transform p2r1;


	public TextMesh p1Text;
	public TextMesh p2Text;

	public static bool backFromGame;
	
	public Transform tutorialScreen;

	/// <summary>
	/// Set by androidCheckedForVideoCommercials. Read when the games-left counter reaches 1.
	/// </summary>
	bool imaReklama;

	public PlaySounds pSounds;

	//Za fisku
	bool player2playing;

	int gamesAvailableToPlay;

	/// <summary>
	/// Keeps the all-finals-guessed check in Update from forcing the count to 16 more than once.
	/// </summary>
	bool prosaoJed;

	/// <summary>
	/// Transform hit when the mouse button went down. The release handler acts only if the release
	/// hits this same transform.
	/// </summary>
	Transform tempTransform;

	/// <summary>
	/// Set-up must finish before Update runs, because Update and OpenRest index s_maxPoints,
	/// fieldDoesntCount and s_Finals.
	/// </summary>
	void Start()
	{
		player1IsPlaying.gameObject.SetActive(true);
		// Reads the player names with their defaults and writes them straight back, so both keys
		// exist in PlayerPrefs from here on.
		p1Text.text = PlayerPrefs.GetString("Player1","PLAYER 1");
		p2Text.text = PlayerPrefs.GetString("Player2","PLAYER 2");
		PlayerPrefs.SetString("Player1", p1Text.text);
		PlayerPrefs.SetString("Player2", p2Text.text);

		// Each group starts at the full 9 points.
		s_maxPoints = new int[4];
		s_maxPoints[0] = 9;
		s_maxPoints[1] = 9;
		s_maxPoints[2] = 9;
		s_maxPoints[3] = 9;
		fieldDoesntCount = new bool[4];
		fieldDoesntCount[0] = false;
		fieldDoesntCount[1] = false;
		fieldDoesntCount[2] = false;
		fieldDoesntCount[3] = false;
		// This check reads the key "SOUND1", whereas the other PustiZvuk calls in this file check
		// "SOUND".
		if(PlayerPrefs.GetString("SOUND1","TRUE") == "TRUE")
		{
			pSounds.PustiZvuk(1);
		}
		// Starts out unequal to player2, so the first frame of Update does not see a turn change.
		player2playing = !player2;
			// Must be allocated before SetScene, which writes the five final nodes into it.
			s_Finals = new XmlNode[5];
		
		SetScene ();
	} 

	TextAsset aset;

	public static XmlNode xmlHolder;
	
	int randomNumber;


	/// <summary>
	/// Outside the editor, calls CheckVideoAdsOnOpen on the Android current activity through
	/// UnityPlayer. In the editor nothing happens.
	/// </summary>
	void OnEnable()
	{
		if(!Application.isEditor)
		{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("CheckVideoAdsOnOpen");
				}
			}
		}
	}

	/// <summary>
	/// Order each frame: the all-finals check, turn-change detection, press raycast, language
	/// reload, overall-final text, OpenRest, the timers, then the release handler. The timers run
	/// after OpenRest, so a finish detected this frame stops them before they count down.
	/// </summary>
	void Update()
	{
		// All four group finals guessed means the whole board will be revealed, so the
		// opened-field count is set to the full 16 a single time.
		if(FinalAnswersEditText.s_findalFildsGuessed[0] &&FinalAnswersEditText.s_findalFildsGuessed[1] &&FinalAnswersEditText.s_findalFildsGuessed[2] &&FinalAnswersEditText.s_findalFildsGuessed[3] && !prosaoJed)
		{
			fieldsOpenedinRandomFunction = 16;
			prosaoJed = true;
		}
		//ZVUK ZA FISKU
		if(player2playing == player2)
		{
			if(pustiZvuk && pustiZvuk1 )
			{
				if(PlayerPrefs.GetString("SOUND","TRUE") == "TRUE")
				{
					pSounds.PustiZvuk(8);
				}
			}
			player2playing = !player2;
			pustiZvuk = true;
			pustiZvuk1 = true;
		}

		// Records what the press hit, or null if it hit nothing, so that a release over a
		// different object is ignored.
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			tempTransform = null;
			if(Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform != null)
				{
					tempTransform = hit.transform;
				}
			}

		}


		// The AudioSource is stopped on every frame while backFromGame stays true.
		if(backFromGame)
		{
			GetComponent<AudioSource>().Stop();
		}


		//Ako igrac promeni jezik
		if(MakeIconsNice.changedLanguagge1)
		{
			MakeIconsNice.changedLanguagge1 = false;
			SetScene();
		}



		//Ukoliko je zavrseno sve redom i sad izaberes konacno polje
		if(gameOver)
		{

			finalAllFinal.GetChild(0).GetComponent<TextMesh>().text = s_Finals[4].ChildNodes[0].InnerText.ToString();
			if(PlayerPrefs.GetString("language","Engleski") == "Arapski")
			{
				finalAllFinal.GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(finalAllFinal.GetChild(0).GetComponent<TextMesh>().text);
			}


		}








		//Treba nam da se polje otavaraju ako uopste nije started final i ako je konacan odgovor tacan

		//Ako je protekao timer i ako player nije dao igru
		if(s_finishedFinal)
		{
			OpenRest();
		}
		else if(FinalAnswersEditText.s_findalFildsGuessed[0] ||FinalAnswersEditText.s_findalFildsGuessed[1]||FinalAnswersEditText.s_findalFildsGuessed[2]||FinalAnswersEditText.s_findalFildsGuessed[3]) 
		{
			OpenRest();
		}

		//ZA SOLO MOD
		if(Statics.s_P1 && !s_finishedFinal)
		{
			if(playerTimer > 0)
			{
				timer.text = ""+(int)playerTimer;
				playerTimer -= Time.deltaTime;
			}
			else
			{
				player2IsPlaying.gameObject.SetActive(true);
				player1IsPlaying.gameObject.SetActive(false);
				s_finishedFinal = true;
				s_timeOver = true;
				endgameMultiplayerScreen.gameObject.SetActive(true);
				CloseLayouts.showedLayout[4] = true;
				CloseLayouts.showedLayout[1] = false;

			}
		}

		//Za multiplayer mod
		if(Statics.s_P2 && !s_finishedFinal)
		{
			if(player1 )
			{
				if(s_player1TimeLeft > 0)
				{
					timer1.text = ""+(int)s_player1TimeLeft;
					timer2.text = ""+(int)s_player2TimeLeft;
					s_player1TimeLeft -= Time.deltaTime;
				}
				else
				{
					player2IsPlaying.gameObject.SetActive(true);
					player1IsPlaying.gameObject.SetActive(false);
					player1 = false;
					player2= true;
					// Both clocks are reset so that the next player starts a full 25-second turn.
					s_player2TimeLeft = 25;
					s_player1TimeLeft = 25;
					// Click.s_playerOpendSingleField is cleared after the check, so the next turn
					// starts without credit for an opened field.
					if(!Click.s_playerOpendSingleField)
					{
						OpenRandomField();
					}
					Click.s_playerOpendSingleField = false;
					s_promenio = true;
				}

			}
			if(player2 )
			{
				if(s_player2TimeLeft > 0)
				{
					timer1.text = ""+(int)s_player1TimeLeft;
					timer2.text = ""+(int)s_player2TimeLeft;
					s_player2TimeLeft -= Time.deltaTime;
				}
				else
				{
					// This mirrors the expiry branch for player 1, but also sets
					// s_playerTryedToAnswer as the player-1 pass tap does.
					player2IsPlaying.gameObject.SetActive(false);
					player1IsPlaying.gameObject.SetActive(true);
					player2 = false;
					player1 = true;
					s_player1TimeLeft = 25;
					s_player2TimeLeft = 25;
					//Na finalu je fora sto igrac moze da koristi PAS i samo hoce da bi mu se produzilo
					FinalAnswersEditText.s_playerTryedToAnswer = true;
					if(!Click.s_playerOpendSingleField)
					{
						OpenRandomField();
					}
					Click.s_playerOpendSingleField = false;

					s_promenio = true;
				}
			}

		}


		// The release only counts if it lands on the same collider as the press, so sliding off a
		// button cancels it.
		if(Input.GetMouseButtonUp(0))
		{
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			//If u dodiril polje
			if(Physics.Raycast(ray, out hit)) 
			{
				//Recimo da je best i dalje dodirnut kao i temp Transform
				//proverava da je ssve dodirnuto proverava da je collider svuda isti bitno je da se ovo ne refreshuje
				if(hit.transform == tempTransform)
				{
					// A pass is accepted only before the round has finished. It switches the turn
					// the same way a timeout does, but it refreshes both timer texts at once and
					// clears pustiZvuk1.
					if(hit.transform == passButton && !s_finishedFinal)
					{
						pustiZvuk1 = false;
						if(player1)
						{
							if(PlayerPrefs.GetString("SOUND","TRUE") == "TRUE")
							{
								pSounds.PustiZvuk(7);
							}
							player2IsPlaying.gameObject.SetActive(true);
							player1IsPlaying.gameObject.SetActive(false);
							player1 = false;
							player2= true;
							s_player2TimeLeft = 25;
							s_player1TimeLeft = 25;
							// The texts are written now because the timer branch only redraws them
							// while the next clock is above zero, which happens next frame.
							timer1.text = ""+(int)s_player1TimeLeft;
							timer2.text = ""+(int)s_player2TimeLeft;
							//Na finalu je fora sto igrac moze da koristi PAS i samo hoce da bi mu se produzilo
							FinalAnswersEditText.s_playerTryedToAnswer = true;
							if(!Click.s_playerOpendSingleField)
							{
								OpenRandomField();
							}
							Click.s_playerOpendSingleField = false;
						}
						else if(player2)
						{
							if(PlayerPrefs.GetString("SOUND","TRUE") == "TRUE")
							{
								pSounds.PustiZvuk(7);
							}
							player2IsPlaying.gameObject.SetActive(false);
							player1IsPlaying.gameObject.SetActive(true);
							player2 = false;
							player1 = true;
							s_player1TimeLeft = 25;
							s_player2TimeLeft = 25;
							timer1.text = ""+(int)s_player1TimeLeft;
							timer2.text = ""+(int)s_player2TimeLeft;
							//Na finalu je fora sto igrac moze da koristi PAS i samo hoce da bi mu se produzilo
							FinalAnswersEditText.s_playerTryedToAnswer = true;
							if(!Click.s_playerOpendSingleField)
							{
								OpenRandomField();
							}
							Click.s_playerOpendSingleField = false;
						}
					}

				}
			}
		}

	}

	//Otvara nasumicno polje koje nije jos otvorena tipa ako je LowerRight1 otvoren on ce trazit novi broj ili novu kombinaciju brojeva dok ne nadje neotvoreno polje
	void OpenRandomField()
	{
		// The integer overload of Range excludes its upper bound, so the result is 1 to 16. Values
		// 1-4 map to group 0, 5-8 to group 1, 9-12 to group 2 and 13-16 to group 3, that is group
		// = (n - 1) / 4.
		int tempInt = UnityEngine.Random.Range(1,17);
		switch(tempInt)
		{
		case 1:
			// A field is already open when its revealed child is active. Picking an open field
			// sets randomFieldOpened to false and causes a new pick below.
			if(!upperLeft1.GetChild(1).gameObject.activeInHierarchy)
			{
				upperLeft1.GetChild(0).gameObject.SetActive(false);
				upperLeft1.GetChild(1).gameObject.SetActive(true);
				// Lowers what the group will pay when it is solved: after two random openings in
				// group 0, it pays 7 points.
				s_maxPoints[0]-=1;
				Click.s_atLeastOneOpened[0] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 2:
			if(!upperLeft2.GetChild(1).gameObject.activeInHierarchy)
			{
				upperLeft2.GetChild(0).gameObject.SetActive(false);
				upperLeft2.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[0]-=1;
				Click.s_atLeastOneOpened[0] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 3:
			if(!upperLeft3.GetChild(1).gameObject.activeInHierarchy)
			{
				upperLeft3.GetChild(0).gameObject.SetActive(false);
				upperLeft3.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[0]-=1;
				Click.s_atLeastOneOpened[0] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 4:
			if(!upperLeft4.GetChild(1).gameObject.activeInHierarchy)
			{
				upperLeft4.GetChild(0).gameObject.SetActive(false);
				upperLeft4.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[0]-=1;
				Click.s_atLeastOneOpened[0] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 5:
			if(!upperRight1.GetChild(1).gameObject.activeInHierarchy)
			{
				upperRight1.GetChild(0).gameObject.SetActive(false);
				upperRight1.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[1]-=1;
				Click.s_atLeastOneOpened[1] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 6:
			if(!upperRight2.GetChild(1).gameObject.activeInHierarchy)
			{
				upperRight2.GetChild(0).gameObject.SetActive(false);
				upperRight2.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[1]-=1;
				Click.s_atLeastOneOpened[1] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 7:
			if(!upperRight3.GetChild(1).gameObject.activeInHierarchy)
			{
				upperRight3.GetChild(0).gameObject.SetActive(false);
				upperRight3.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[1]-=1;
				Click.s_atLeastOneOpened[1] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 8:
			if(!upperRight4.GetChild(1).gameObject.activeInHierarchy)
			{
				upperRight4.GetChild(0).gameObject.SetActive(false);
				upperRight4.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[1]-=1;
				Click.s_atLeastOneOpened[1] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 9:
			if(!lowerLeft1.GetChild(1).gameObject.activeInHierarchy)
			{
				lowerLeft1.GetChild(0).gameObject.SetActive(false);
				lowerLeft1.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[2]-=1;
				Click.s_atLeastOneOpened[2] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 10:
			if(!lowerLeft2.GetChild(1).gameObject.activeInHierarchy)
			{
				lowerLeft2.GetChild(0).gameObject.SetActive(false);
				lowerLeft2.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[2]-=1;
				Click.s_atLeastOneOpened[2] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 11:
			if(!lowerLeft3.GetChild(1).gameObject.activeInHierarchy)
			{
				lowerLeft3.GetChild(0).gameObject.SetActive(false);
				lowerLeft3.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[2]-=1;
				Click.s_atLeastOneOpened[2] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 12:
			if(!lowerLeft4.GetChild(1).gameObject.activeInHierarchy)
			{
				lowerLeft4.GetChild(0).gameObject.SetActive(false);
				lowerLeft4.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[2]-=1;
				Click.s_atLeastOneOpened[2] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 13:
			if(!lowerRight1.GetChild(1).gameObject.activeInHierarchy)
			{
				lowerRight1.GetChild(0).gameObject.SetActive(false);
				lowerRight1.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[3]-=1;
				Click.s_atLeastOneOpened[3] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 14:
			if(!lowerRight2.GetChild(1).gameObject.activeInHierarchy)
			{
				lowerRight2.GetChild(0).gameObject.SetActive(false);
				lowerRight2.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[3]-=1;
				Click.s_atLeastOneOpened[3] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 15:
			if(!lowerRight3.GetChild(1).gameObject.activeInHierarchy)
			{
				lowerRight3.GetChild(0).gameObject.SetActive(false);
				lowerRight3.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[3]-=1;
				Click.s_atLeastOneOpened[3] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;
		case 16:
			if(!lowerRight4.GetChild(1).gameObject.activeInHierarchy)
			{
				lowerRight4.GetChild(0).gameObject.SetActive(false);
				lowerRight4.GetChild(1).gameObject.SetActive(true);
				s_maxPoints[3]-=1;
				Click.s_atLeastOneOpened[3] = true;
				randomFieldOpened = true;
				fieldsOpenedinRandomFunction++;
			}
			else
			{
				randomFieldOpened = false;
			}
			break;


		}

		//Za multiplayer, da se zna da je oivo posledije polje
		if(fieldsOpenedinRandomFunction >= 16)
		{
			FinalAnswersEditText.s_playerTryedToAnswer = false;
			if(FinalAnswersEditText.s_numberOfTrysPlayer1  == 0 && FinalAnswersEditText.s_numberOfTrysPlayer2 == 0)
			{
				Debug.Log("ZEN KOI FISH 0");
				s_finishedFinal = true;
				s_timeOver = true;
			}
			else
			{
				if(player1)
				{
					Debug.Log("ZEN KOI FISH 0 PLAYER 1");
					FinalAnswersEditText.s_numberOfTrysPlayer1 --;
					if(FinalAnswersEditText.s_numberOfTrysPlayer1 == 2)
					{
						p1g1.gameObject.SetActive(false);
					}
					if(FinalAnswersEditText.s_numberOfTrysPlayer1 == 1)
					{
						p1g2.gameObject.SetActive(false);
					}
					if(FinalAnswersEditText.s_numberOfTrysPlayer1 == 0)
					{
						p1r1.gameObject.SetActive(false);
					}
				}
				if(player2)
				{
					Debug.Log("ZEN KOI FISH 0 PLAYER 2");
					FinalAnswersEditText.s_numberOfTrysPlayer2 --;
					if(FinalAnswersEditText.s_numberOfTrysPlayer2 == 2)
					{
						p2g1.gameObject.SetActive(false);
					}
					if(FinalAnswersEditText.s_numberOfTrysPlayer2 == 1)
					{
						p2g2.gameObject.SetActive(false);
					}
					if(FinalAnswersEditText.s_numberOfTrysPlayer2 == 0)
					{
						p2r1.gameObject.SetActive(false);

					}
				}
				if(FinalAnswersEditText.s_numberOfTrysPlayer2 < 0 && FinalAnswersEditText.s_numberOfTrysPlayer1 == 0)
				{
					Debug.Log("ZEN KOI FISH 1");
					s_finishedFinal = true;
					s_timeOver = true;
				}
			}
		}
		else if(!randomFieldOpened)//Ukoliko polje nije otvoreno
		{
			OpenRandomField();
		}
	}

	/// <summary>
	/// Same try-deduction logic as the full-board branch of OpenRandomField, but it acts only when
	/// the count is exactly 16 and gives the opponent a 15-second clock.
	/// </summary>
	void openFields()
	{
		if(fieldsOpenedinRandomFunction == 16)
		{
			FinalAnswersEditText.s_playerTryedToAnswer = false;
			if(FinalAnswersEditText.s_numberOfTrysPlayer1  == 0 && FinalAnswersEditText.s_numberOfTrysPlayer2 == 0)
			{
				Debug.Log("ZEN KOI FISH 2");
				s_finishedFinal = true;
				s_timeOver = true;
			}
			else
			{
				if(player1)
				{

					FinalAnswersEditText.s_numberOfTrysPlayer1 --;
					if(FinalAnswersEditText.s_numberOfTrysPlayer1 == 2)
					{
						p1g1.gameObject.SetActive(false);
					}
					if(FinalAnswersEditText.s_numberOfTrysPlayer1 == 1)
					{
						p1g2.gameObject.SetActive(false);
					}
					if(FinalAnswersEditText.s_numberOfTrysPlayer1 == 0)
					{
						p1r1.gameObject.SetActive(false);
					}
					s_player2TimeLeft = 15;
				}
				if(player2)
				{
					FinalAnswersEditText.s_numberOfTrysPlayer2 --;
					if(FinalAnswersEditText.s_numberOfTrysPlayer2 == 2)
					{
						p2g1.gameObject.SetActive(false);
					}
					if(FinalAnswersEditText.s_numberOfTrysPlayer2 == 1)
					{
						p2g2.gameObject.SetActive(false);
					}
					if(FinalAnswersEditText.s_numberOfTrysPlayer2 == 0)
					{
						p2r1.gameObject.SetActive(false);
						
					}
					s_player1TimeLeft = 15;
				}
				if(FinalAnswersEditText.s_numberOfTrysPlayer2 < 0 && FinalAnswersEditText.s_numberOfTrysPlayer1 == 0)
				{
					Debug.Log("ZEN KOI FISH 3");
					s_finishedFinal = true;
					s_timeOver = true;
				}
			}

		}
	}

	/// <summary>
	/// Chooses the database by IconID 0-15. Any other ID leaves aset as it was. The text must start
	/// with its root element, because FirstChild is taken as the list of games.
	/// </summary>
	void SetScene()
	{


		int tempID = PlayerPrefs.GetInt("IconID",0);
		switch(tempID)
		{
		case 0:
			aset = Resources.Load("database_english") as TextAsset;
			break;
		case 1:
			aset = Resources.Load("database_french") as TextAsset;
			break;
		case 2:
			aset = Resources.Load("database_spanish") as TextAsset;
			break;
		case 3:
			aset = Resources.Load("database_russian") as TextAsset;
			break;
		case 4:
			aset = Resources.Load("database_portuguese") as TextAsset;
			break;
		case 5:
			aset = Resources.Load("database_german") as TextAsset;
			break;
		case 6:
			aset = Resources.Load("database_arab") as TextAsset;
			break;
		case 7:
			aset = Resources.Load("database_turkish") as TextAsset;
			break;
		case 8:
			aset = Resources.Load("database_italian") as TextAsset;
			break;
		case 9:
			aset = Resources.Load("database_viatnamese") as TextAsset;
			break;
		case 10:
			aset = Resources.Load("database_thai") as TextAsset;
			break;
		case 11:
			aset = Resources.Load("database_polish") as TextAsset;
			break;
		case 12:
			aset = Resources.Load("database_serbian_latinic") as TextAsset;
			break;
		case 13:
			aset = Resources.Load("database_serbian_cyrilic") as TextAsset;
			break;
		case 14:
			aset = Resources.Load("database_croatian") as TextAsset;
			break;
		case 15:
			aset = Resources.Load("database_chinese") as TextAsset;
			break;
		}


		if(aset == null)
		{
			Debug.Log("AAA "+randomNumber);
		}

		// GATP defaults to 50. The integer Range excludes the maximum, so the game index runs from
		// 0 to GATP - 1, and the database must hold at least that many game nodes.
		gamesAvailableToPlay = PlayerPrefs.GetInt("GATP",50);
		randomNumber = UnityEngine.Random.Range (0,gamesAvailableToPlay);

		Debug.Log("RANDOM NUMBER GENERATOR "+randomNumber);

		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(aset.ToString());
		xmlHolder = xmlDoc.FirstChild;
		
		//Prvi red	
		s_Finals[0] = xmlHolder.ChildNodes[randomNumber].ChildNodes[1];
		s_Finals[1] = xmlHolder.ChildNodes[randomNumber].ChildNodes[3];
		s_Finals[2] = xmlHolder.ChildNodes[randomNumber].ChildNodes[5];
		s_Finals[3] = xmlHolder.ChildNodes[randomNumber].ChildNodes[7];
		s_Finals[4] = xmlHolder.ChildNodes[randomNumber].ChildNodes[8];

		upperLeft1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[0].ChildNodes[0].InnerText.ToString();
		upperLeft2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[0].ChildNodes[1].InnerText.ToString();
		upperLeft3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[0].ChildNodes[2].InnerText.ToString();
		upperLeft4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[0].ChildNodes[3].InnerText.ToString();
		
		//Drugi red
		upperRight1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[2].ChildNodes[0].InnerText.ToString();
		upperRight2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[2].ChildNodes[1].InnerText.ToString();
		upperRight3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[2].ChildNodes[2].InnerText.ToString();
		upperRight4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[2].ChildNodes[3].InnerText.ToString();
		
		//Treci red
		lowerLeft1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[4].ChildNodes[0].InnerText.ToString();
		lowerLeft2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[4].ChildNodes[1].InnerText.ToString();
		lowerLeft3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[4].ChildNodes[2].InnerText.ToString();
		lowerLeft4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[4].ChildNodes[3].InnerText.ToString();
		
		//Cetvrti red
		lowerRight1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[6].ChildNodes[0].InnerText.ToString();
		lowerRight2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[6].ChildNodes[1].InnerText.ToString();
		lowerRight3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[6].ChildNodes[2].InnerText.ToString();
		lowerRight4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = xmlHolder.ChildNodes[randomNumber].ChildNodes[6].ChildNodes[3].InnerText.ToString();

		// ArabicFixer is applied after all sixteen texts are set, and only when the stored
		// language is exactly "Arapski"; the default is "Engleski".
		if(PlayerPrefs.GetString("language","Engleski") == "Arapski")
		{
			upperLeft1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(upperLeft1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			upperLeft2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(upperLeft2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			upperLeft3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(upperLeft3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			upperLeft4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(upperLeft4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
		
			upperRight1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(upperRight1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			upperRight2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(upperRight2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			upperRight3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(upperRight3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			upperRight4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(upperRight4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
		
			lowerLeft1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(lowerLeft1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			lowerLeft2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(lowerLeft2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			lowerLeft3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(lowerLeft3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			lowerLeft4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(lowerLeft4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			
			lowerRight1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(lowerRight1.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			lowerRight2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(lowerRight2.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			lowerRight3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(lowerRight3.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);
			lowerRight4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(lowerRight4.GetChild(1).GetChild(0).GetComponent<TextMesh>().text);

		
		}
				
	}

	/// <summary>
	/// Handles each group in order 0 to 3, then the end of the round. Doing the groups first means
	/// that a finished round reveals and scores every unsolved group before the final texts and the
	/// end screen are shown.
	/// </summary>
	public void OpenRest()
	{
		//Provera koliko poena treba dobaviti treba dobaviti 9 - random kolicinu koju sam promenio kroz igru
		if(s_finishedFinal || FinalAnswersEditText.s_findalFildsGuessed[0])
		{
			if(!gameOver && !fieldDoesntCount[0])
			{
				// Opens only fields that are still covered, and counts each one towards
				// fieldsOpenedinRandomFunction.
				if(upperLeft1.GetChild(0).gameObject.activeInHierarchy)
				{
					upperLeft1.GetChild(0).gameObject.SetActive(false);
					upperLeft1.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(upperLeft2.GetChild(0).gameObject.activeInHierarchy)
				{
					upperLeft2.GetChild(0).gameObject.SetActive(false);
					upperLeft2.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(upperLeft3.GetChild(0).gameObject.activeInHierarchy)
				{
					upperLeft3.GetChild(0).gameObject.SetActive(false);
					upperLeft3.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(upperLeft4.GetChild(0).gameObject.activeInHierarchy)
				{
					upperLeft4.GetChild(0).gameObject.SetActive(false);
					upperLeft4.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				//Game loop
				if(Statics.s_P1)
				{

					// After a timeout, the score stays as it is.
					if(s_timeOver)
					{
						scorePlayer1 = scorePlayer1;
					}
					else
					{
						// Solo example: with two random openings in this group, s_maxPoints[0] is
						// 7, so the score rises by 7 and both Click.s_openedFields and
						// s_numberOfClicks rise by 2.
						scorePlayer1 += s_maxPoints[0];
						Click.s_openedFields += 9-s_maxPoints[0];
						FinalAnswersEditText.s_numberOfClicks += 9-s_maxPoints[0];
						FinalAnswersEditText.s_iAmAbleToClickFinalField = FinalAnswersEditText.s_numberOfClicks;
						score.text = scorePlayer1.ToString();
					}



				}
				// In two-player mode, the group's remaining points go to whichever player's turn
				// it is when the group is revealed.
				if(Statics.s_P2)
				{
					if(s_timeOver)
					{
						if(player1)
						{
							scorePlayer1 = scorePlayer1;
						}
						if(player2)
						{
							scorePlayer2 = scorePlayer2;
						}
					}
					else
					{
						if(player1)
						{
							scorePlayer1 += s_maxPoints[0];
						}
						if(player2)
						{
							scorePlayer2 += s_maxPoints[0];
						}
					}
					score1.text = scorePlayer1.ToString();
					score2.text = scorePlayer2.ToString();
				}
				
				// Set after scoring, even on a timeout, so this group is never scored again in
				// this round.
				fieldDoesntCount[0] = true;
			}
		}//Zavrsetak za ako je final tacan
		
		if(s_finishedFinal || FinalAnswersEditText.s_findalFildsGuessed[1])
		{
			if(!gameOver && !fieldDoesntCount[1])
			{
				if(upperRight1.GetChild(0).gameObject.activeInHierarchy)
				{
					upperRight1.GetChild(0).gameObject.SetActive(false);
					upperRight1.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(upperRight2.GetChild(0).gameObject.activeInHierarchy)
				{
					upperRight2.GetChild(0).gameObject.SetActive(false);
					upperRight2.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(upperRight3.GetChild(0).gameObject.activeInHierarchy)
				{
					upperRight3.GetChild(0).gameObject.SetActive(false);
					upperRight3.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(upperRight4.GetChild(0).gameObject.activeInHierarchy)
				{
					upperRight4.GetChild(0).gameObject.SetActive(false);
					upperRight4.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				
				//Game loop
				if(Statics.s_P1)
				{
					
					if(s_timeOver)
					{
						scorePlayer1 = scorePlayer1;
					}
					else
					{
						scorePlayer1 += s_maxPoints[1];
						Click.s_openedFields += 9-s_maxPoints[1];
						FinalAnswersEditText.s_numberOfClicks += 9-s_maxPoints[1];
						FinalAnswersEditText.s_iAmAbleToClickFinalField = FinalAnswersEditText.s_numberOfClicks;
						score.text = scorePlayer1.ToString();
					}
					
				}
				if(Statics.s_P2)
				{
					if(s_timeOver)
					{
						if(player1)
						{
							scorePlayer1 = scorePlayer1;
						}
						if(player2)
						{
							scorePlayer2 = scorePlayer2;
						}
					}
					else
					{
						if(player1)
						{
							scorePlayer1 += s_maxPoints[1];
						}
						if(player2)
						{
							scorePlayer2 += s_maxPoints[1];
						}
					}
					score1.text = scorePlayer1.ToString();
					score2.text = scorePlayer2.ToString();
				}
				
				fieldDoesntCount[1] = true;
			}
		}

		if(s_finishedFinal || FinalAnswersEditText.s_findalFildsGuessed[2])
		{
			if(!gameOver && !fieldDoesntCount[2])
			{
				if(lowerLeft1.GetChild(0).gameObject.activeInHierarchy)
				{
					lowerLeft1.GetChild(0).gameObject.SetActive(false);
					lowerLeft1.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(lowerLeft2.GetChild(0).gameObject.activeInHierarchy)
				{
					lowerLeft2.GetChild(0).gameObject.SetActive(false);
					lowerLeft2.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(lowerLeft3.GetChild(0).gameObject.activeInHierarchy)
				{
					lowerLeft3.GetChild(0).gameObject.SetActive(false);
					lowerLeft3.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(lowerLeft4.GetChild(0).gameObject.activeInHierarchy)
				{
					lowerLeft4.GetChild(0).gameObject.SetActive(false);
					lowerLeft4.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				//Game loop
				if(Statics.s_P1)
				{
					
					if(s_timeOver)
					{
						scorePlayer1 = scorePlayer1;
					}
					else
					{
						scorePlayer1 += s_maxPoints[2];
						Click.s_openedFields += 9-s_maxPoints[2];
						FinalAnswersEditText.s_numberOfClicks += 9-s_maxPoints[2];
						FinalAnswersEditText.s_iAmAbleToClickFinalField = FinalAnswersEditText.s_numberOfClicks;
						score.text = scorePlayer1.ToString();
					}
					
				}
				if(Statics.s_P2)
				{
					if(s_timeOver)
					{
						if(player1)
						{
							scorePlayer1 = scorePlayer1;
						}
						if(player2)
						{
							scorePlayer2 = scorePlayer2;
						}
					}
					else
					{
						if(player1)
						{							
							scorePlayer1 += s_maxPoints[2];
							
						}
						if(player2)
						{
							scorePlayer2 += s_maxPoints[2];
						}
					}
					score1.text = scorePlayer1.ToString();
					score2.text = scorePlayer2.ToString();
				}
				
				fieldDoesntCount[2] = true;
			}
		}

		if(s_finishedFinal || FinalAnswersEditText.s_findalFildsGuessed[3])
		{
			if(!gameOver && !fieldDoesntCount[3])
			{
				if(lowerRight1.GetChild(0).gameObject.activeInHierarchy)
				{
					lowerRight1.GetChild(0).gameObject.SetActive(false);
					lowerRight1.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;	
				}
				if(lowerRight2.GetChild(0).gameObject.activeInHierarchy)
				{
					lowerRight2.GetChild(0).gameObject.SetActive(false);
					lowerRight2.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(lowerRight3.GetChild(0).gameObject.activeInHierarchy)
				{
					lowerRight3.GetChild(0).gameObject.SetActive(false);
					lowerRight3.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				if(lowerRight4.GetChild(0).gameObject.activeInHierarchy)
				{
					lowerRight4.GetChild(0).gameObject.SetActive(false);
					lowerRight4.GetChild(1).gameObject.SetActive(true);
					fieldsOpenedinRandomFunction++;
				}
				//Game loop
				if(Statics.s_P1)
				{
					
					if(s_timeOver)
					{
						scorePlayer1 = scorePlayer1;
					}
					else
					{
						scorePlayer1 += s_maxPoints[3];
						Click.s_openedFields += 9-s_maxPoints[3];
						FinalAnswersEditText.s_numberOfClicks += 9-s_maxPoints[3];
						FinalAnswersEditText.s_iAmAbleToClickFinalField = FinalAnswersEditText.s_numberOfClicks;
						score.text = scorePlayer1.ToString();
					}
					
				}
				if(Statics.s_P2)
				{
					if(s_timeOver)
					{
						if(player1)
						{
							scorePlayer1 = scorePlayer1;
						}
						if(player2)
						{
							scorePlayer2 = scorePlayer2;
						}
					}
					else
					{
						if(player1)
						{
							scorePlayer1 += s_maxPoints[3];
						}
						if(player2)
						{
							scorePlayer2 += s_maxPoints[3];
						}
					}
					score1.text = scorePlayer1.ToString();
					score2.text = scorePlayer2.ToString();
				}
				
				fieldDoesntCount[3] = true;
			}
		}
		
		
		
		//Ako play nije izabrao zavrsetak igre ali noudi ga sa kraja igre gde ima 25 mogucich poena 
		if(s_finishedFinal && !gameOver)
		{
			finalLowerRight.GetChild(0).GetComponent<TextMesh>().text = s_Finals[3].ChildNodes[0].InnerText.ToString();
			finalLowerLeft.GetChild(0).GetComponent<TextMesh>().text = s_Finals[2].ChildNodes[0].InnerText.ToString();
			finalUpperRight.GetChild(0).GetComponent<TextMesh>().text = s_Finals[1].ChildNodes[0].InnerText.ToString();
			finalUpperLeft.GetChild(0).GetComponent<TextMesh>().text = s_Finals[0].ChildNodes[0].InnerText.ToString();
			finalAllFinal.GetChild(0).GetComponent<TextMesh>().text = s_Finals[4].ChildNodes[0].InnerText.ToString();

			if(PlayerPrefs.GetString("language","Engleski") == "Arapski")
			{
				finalLowerRight.GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(finalLowerRight.GetChild(0).GetComponent<TextMesh>().text);
				finalLowerLeft.GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(finalLowerLeft.GetChild(0).GetComponent<TextMesh>().text);
				finalUpperRight.GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(finalUpperRight.GetChild(0).GetComponent<TextMesh>().text);
				finalUpperLeft.GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(finalUpperLeft.GetChild(0).GetComponent<TextMesh>().text);
				finalAllFinal.GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(finalAllFinal.GetChild(0).GetComponent<TextMesh>().text);
			}
			//ZA SINGLEPLAYER
			if(Statics.s_P1)
			{
				//Da se igra nije zavrsila iz razloga sto je player predao igru
				if(s_timeOver)
				{
					scorePlayer1 = scorePlayer1;
					whoWon.text = "You lost!";
				}
				else
				{
					scorePlayer1 += 25;
					whoWon.text = "You won!";
				}
				score.text = scorePlayer1.ToString();

				
				endgameMultiplayerScreen.gameObject.SetActive(true);

				CloseLayouts.showedLayout[4] = true;
				CloseLayouts.showedLayout[1] = false;
				





			}
			if(Statics.s_P2)
			{
				//Da se igra nije zavrsila iz razloga sto je player predao igru
				if(s_timeOver)
				{
					if(player1)
					{
						scorePlayer1 = scorePlayer1;
					}
					if(player2)
					{
						scorePlayer2 = scorePlayer2;
					}
				}
				else
				{
					if(player1)
					{		
						scorePlayer1+=25;
					}
					if(player2)
					{
						scorePlayer2 += 25;
					}
				}
				score1.text = scorePlayer1.ToString();
				score2.text = scorePlayer2.ToString();

				endgameMultiplayerScreen.gameObject.SetActive(true);

				CloseLayouts.showedLayout[4] = true;
				CloseLayouts.showedLayout[1] = false;




				//Ko je pobedio
				if(scorePlayer1 > scorePlayer2)
				{
					setMessagePlayer1();
					if(PlayerPrefs.GetString("SOUND","TRUE") == "TRUE")
					{
						pSounds.PustiZvuk(6);
					}
				}
				else if(scorePlayer2 > scorePlayer1)
				{
					setMessagePlayer2();
					if(PlayerPrefs.GetString("SOUND","TRUE") == "TRUE")
					{
						pSounds.PustiZvuk(6);
					}
				}
				else if(scorePlayer1 == scorePlayer2)
				{
					if(PlayerPrefs.GetString("SOUND","TRUE") == "TRUE")
					{
						pSounds.PustiZvuk(5);
					}
				}
			}
			gameOver = true;


			// Outside the editor, reports event 0 together with the game index to the Android
			// activity.
			if(!Application.isEditor)
			{
				using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						jo.Call("getFlurryEventFromUnity",0,randomNumber);

					}
				}
			}
			
			//Oduzimam da bih reklame popuppop
			if(TimeToWait.gamesLeftToPlay>1)
			{
				TimeToWait.gamesLeftToPlay --;
				PlayerPrefs.SetInt("LEFTTOPLAY",TimeToWait.gamesLeftToPlay);
				
			}
			else if(TimeToWait.gamesLeftToPlay == 1)
			{
				if(imaReklama)
				{
					TimeToWait.gamesLeftToPlay --;
					PlayerPrefs.SetInt("LEFTTOPLAY",0);
					// DateTime ticks are 100 ns, so dividing by 10000 gives a timestamp in
					// milliseconds.
					TimeToWait.fifthTime = DateTime.Now.Ticks/10000;
					PlayerPrefs.SetString("TIME_FIFHT_WAS_PLAYED",((DateTime.Now.Ticks/10000)).ToString());
					TimeToWait.onlyOne = "FALSE";
					PlayerPrefs.SetString("ONLY",TimeToWait.onlyOne);
					TimeToWait.time = 600;
					if(!Application.isEditor)
					{
						using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
						{
							using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
							{
								jo.Call("makeNotificationForVideoFromUnity");
							}
						}
					}
					
				}
				else
				{
					Debug.Log("NEMA REKLAMA I DAJEM MU KURACf");
					PlayerPrefs.SetInt("LEFTTOPLAY",5);
				}
			}
			
			// Both values are in milliseconds, so the interstitial call happens at most once per
			// 60000 ms, that is once a minute. With the default "0", the first finished game
			// qualifies; a stored value that is not a number makes Convert.ToInt64 throw.
			long prviTimeToWait1 = Convert.ToInt64(PlayerPrefs.GetString("CommertialTimeToWait","0"));
			long prviTimeToWait2 = DateTime.Now.Ticks/10000;
			if(prviTimeToWait2 - prviTimeToWait1 > 60000)
			{
				if(!Application.isEditor)
				{
					using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
						using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
						{
							jo.Call("CallCommercials", "INTERSTITIAL_ON_SHARE");
						}
					}
				}
				PlayerPrefs.SetString("CommertialTimeToWait",(DateTime.Now.Ticks/10000).ToString());
			}
			// Counts finished rounds up to 4 in TELLUSWHY. On the fourth, it shows the tell-us-why
			// layout in place of the end screen. Later rounds read 4 and compute 5, which is
			// neither shown nor stored, so the layout appears once.
			tellUsWhy = PlayerPrefs.GetInt("TELLUSWHY");
			tellUsWhy++;
			if(tellUsWhy == 4)
			{
				tellUsWhyLayout.gameObject.SetActive(true);
				endgameMultiplayerScreen.gameObject.SetActive(false);
				CloseLayouts.showedLayout[7] = true;
				CloseLayouts.showedLayout[1] = false;
				CloseLayouts.showedLayout[4] = false;
			}
			if(tellUsWhy <= 4)
			{
				PlayerPrefs.SetInt("TELLUSWHY",tellUsWhy);
			}
			
		}
		
	}



	/// <summary>
	/// Sets imaReklama from the strings "ima" and "nema". Any other argument leaves it unchanged.
	/// </summary>
	void androidCheckedForVideoCommercials(String arg)
	{
		
		if(arg == "ima")
		{
			imaReklama = true;
			Debug.Log("IMA REKLAMA DOBRI LJDI MLATICEMO PARE");
		}
		if(arg == "nema")
		{
			imaReklama = false;
			Debug.Log("NEMA NI MOJEGA OD OVOGA");
		}
		
	}

	/// <summary>
	/// Builds player 1's win text in the language picked by IconID, using the same 0-15 mapping as
	/// SetScene and the stored name with its default. Case 6 uses a fixed text without the name and
	/// passes it through ArabicFixer. Other IDs leave whoWon as it was.
	/// </summary>
	void setMessagePlayer1()
	{
		int tempID = PlayerPrefs.GetInt("IconID",0);
		switch(tempID)
		{
		case 0:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" WON! \n REMATCH?";
			break;
		case 1:
			whoWon.text = "Le "+PlayerPrefs.GetString("Player1","PLAYER 1")+" a gagné! \n Revanche?";
			break;
		case 2:
			whoWon.text = "El "+PlayerPrefs.GetString("Player1","PLAYER 1")+" ganó! \n Revancha?";
			break;
		case 3:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" выиграл!\n Ответный матч?";
			break;
		case 4:
			whoWon.text = "O "+PlayerPrefs.GetString("Player1","PLAYER 1")+" ganhou! \n Desforra?";
			break;
		case 5:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" hat gewonnen! \n Revanche?";
			break;
		case 6:
			whoWon.text = " اللاعب 1 فاز ! مباراة العودة";
			whoWon.text = ArabicFixer.Fix(whoWon.text);
			break;
		case 7:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" kazandı! \n Rövanş?";
			break;
		case 8:
			whoWon.text = "Ha vinto il "+ PlayerPrefs.GetString("Player1","PLAYER 1")+"! \n Rivincita?";
			break;
		case 9:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" đã giành chiến thắng! \n Đấu lại?";
			break;
		case 10:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" ชนะ! \n จับคู่ใหม่?";
			break;
		case 11:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" wygrał! \n Rewanż?";
			break;
		case 12:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" je pobedio! \n Revanš?";
			break;
		case 13:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" је победио! \n Реванш?";
			break;
		case 14:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+" je pobijedio! \n Revanš?";
			break;
		case 15:
			whoWon.text = PlayerPrefs.GetString("Player1","PLAYER 1")+"获胜! \n 再次比赛?";
			break;

		}
	}

	/// <summary>
	/// Mirror of setMessagePlayer1 for player 2, reading the "Player2" name key.
	/// </summary>
	void setMessagePlayer2()
	{
		int tempID = PlayerPrefs.GetInt("IconID",0);
		switch(tempID)
		{
		case 0:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" WON! \n REMATCH?";
			break;
		case 1:
			whoWon.text = "Le "+PlayerPrefs.GetString("Player2","PLAYER 2")+" a gagné! \n Revanche?";
			break;
		case 2:
			whoWon.text = "El "+PlayerPrefs.GetString("Player2","PLAYER 2")+" ganó! \n Revancha?";
			break;
		case 3:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" выиграл! \n Ответный матч?";
			break;
		case 4:
			whoWon.text = "O "+PlayerPrefs.GetString("Player2","PLAYER 2")+" ganhou! \n Desforra?";
			break;
		case 5:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" hat gewonnen! \n Revanche?";
			break;
		case 6:
			whoWon.text = " اللاعب 2 فاز ! مباراة العودة";
			whoWon.text = ArabicFixer.Fix(whoWon.text);
			break;
		case 7:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" kazandı! \n Rövanş?";
			break;
		case 8:
			whoWon.text = "Ha vinto il "+ PlayerPrefs.GetString("Player2","PLAYER 2")+"! \n Rivincita?";
			break;
		case 9:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" đã giành chiến thắng! \n Đấu lại?";
			break;
		case 10:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" ชนะ! \n จับคู่ใหม่?";
			break;
		case 11:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" wygrał! \n Rewanż?";
			break;
		case 12:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" je pobedio! \n Revanš?";
			break;
		case 13:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" је победио! \n Реванш?";
			break;
		case 14:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+" je pobijedio! \n Revanš?";
			break;
		case 15:
			whoWon.text = PlayerPrefs.GetString("Player2","PLAYER 2")+"获胜! \n 再次比赛?";
			break;
			
		}
	}

}
