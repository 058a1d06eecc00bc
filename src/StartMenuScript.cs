/*
 * Drives the start menu: it restores the sound and logo settings from PlayerPrefs, starts a game
 * directly when a rematch or a new game was requested, and handles taps on its buttons. Starting a
 * game depends on TimeToWait.gamesLeftToPlay. Above zero, it swaps startMenu for gameScreen and
 * resets the static turn flags in Statics, MainScript, FinalAnswersEditText and Click; at zero, it
 * opens watchVideoLayout instead. CloseLayouts.showedLayout entries are changed with each screen
 * change, so that array's indices must stay in step with which layout is visible. Outside the
 * editor, some actions call methods on the Android activity through the UnityPlayer class.
 */
using UnityEngine;
using System;

public class StartMenuScript: MonoBehaviour {


    public Transform player2;
    public Transform startMenu;
	public Transform settingsMenuButton;
	public Transform settingsMenuLayout;
    private int rematch;
    private int newGame;
    public Transform watchVideoLayout;
	public Transform moreAppsButton;
	public Transform shareButton;
    public Transform aboutButton;
    public Transform aboutScreen;
    public static bool calledFromStart = false;
   
    //logo
    public Sprite[] logo;
    public Transform logoHolder;

    public static AudioSource backgroundSound;

    public  Transform gameScreen;
    public Transform admob;

    public PlaySounds pSounds;
   
    public Transform tuorialScreen;

    private void Start()
    {
        if(PlayerPrefs.GetString("SOUND1", "TRUE")=="FALSE"){
            pSounds.ZustaviZvuk(0);
        }

      string firstTime = PlayerPrefs.GetString("FirstTime","true");
      // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds; this timestamp is
      // written as a string on every start.
      PlayerPrefs.SetString("CommertialTimeToWait",((DateTime.Now.Ticks/10000)).ToString());
        
	  // FirstTime defaults to "true" when the key is absent, so this block runs on the first
	  // launch and then switches itself off.
	  if(firstTime == "true")
		  {
		    PlayerPrefs.SetString("FirstTime","false");
            if (!Application.isEditor)
            {
                // The using blocks dispose the Java class and activity references once the call
                // returns.
                AndroidJavaClass pClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                using (pClass)
                {
                    AndroidJavaObject pObject = pClass.GetStatic<AndroidJavaObject>("currentActivity");

                    using (pObject)
                    {
                        pObject.Call("ProveriReklame");

                    }
                }
            }
		}

      //ZA FAJLNI SLUCAJ 
      if( TimeToWait.gamesLeftToPlay == 0){
          // With no games left, more than 605000 ms (605 s) since TIME_FIFHT_WAS_PLAYED restores 5
          // games and saves them. A missing key reads as "0", so the gap equals the whole current
          // time and the games are restored.
          if(((DateTime.Now.Ticks/10000)-Convert.ToInt64(PlayerPrefs.GetString("TIME_FIFHT_WAS_PLAYED", "0"))) > 605000){
              TimeToWait.gamesLeftToPlay = 5;
              PlayerPrefs.SetInt("LEFTTOPLAY", TimeToWait.gamesLeftToPlay);
          }
      }



    }

    /// <summary>
    /// Receives a string. "true" swaps the start menu for the admob screen. Otherwise, if the
    /// "Tuta" key has never been stored, it shows the tutorial screen. If neither applies, it asks
    /// the activity for an interstitial outside the editor and resets the CommertialTimeToWait
    /// timestamp.
    /// </summary>
    public void adMobUcitan(string arg)
    {
       if(arg == "true"){
            startMenu.gameObject.SetActive(false);
            admob.gameObject.SetActive(true);
       }else if(PlayerPrefs.GetString("Tuta", "omg")=="omg"){
           startMenu.gameObject.SetActive(false);
           tuorialScreen.gameObject.SetActive(true);
           CloseLayouts.showedLayout[0] = false;
       }
       else{
            if(!Application.isEditor){
       	     using (AndroidJavaClass pClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                 {
                     using (AndroidJavaObject pObject = pClass.GetStatic<AndroidJavaObject>("currentActivity"))
                       {
                        pObject.Call("CallCommercials","INTERSTITIAL_ON_SHARE");
                        }
                 }
            }
             PlayerPrefs.SetString("CommertialTimeToWait", ((DateTime.Now.Ticks/10000)).ToString());
         }
    }

    private void OnEnable()
    {
        if(PlayerPrefs.GetString("SOUND1", "TRUE")=="FALSE"){
            pSounds.ZustaviZvuk (0);
        }
  
        // The stored IconID indexes logo, so it must lie within the array assigned to this
        // component.
        int iconID = PlayerPrefs.GetInt("IconID", 0);
        logoHolder.GetComponent<SpriteRenderer>().sprite = logo[iconID];
        Debug.Log("REMATCH START");
        // Reloads the game count on every enable, defaulting to 5 when it has never been saved.
        TimeToWait.gamesLeftToPlay = PlayerPrefs.GetInt("LEFTTOPLAY", 5);
        Debug.Log("GAMES LEFT TO PLAY " + PlayerPrefs.GetInt("LEFTTOPLAY", 5) + " FROM START MENU");
        //REMATCH
        rematch = PlayerPrefs.GetInt("Rematch");
        if (rematch == 1)
        {
            Debug.Log("REMATCH");
            if (TimeToWait.gamesLeftToPlay > 0 )
            {

                pSounds.ZustaviZvuk(0);

                // The screen swap, the showedLayout update and the static turn reset below match
                // the player2 button in Update: Statics.s_P2 and MainScript.player1 are set true,
                // their counterparts false, and the answer and field flags cleared.
                startMenu.gameObject.SetActive(false);
                gameScreen.gameObject.SetActive(true);
                //closa layouts bool keeper
                CloseLayouts.showedLayout[1] = true;
                CloseLayouts.showedLayout[0] = false;
                //GLAVNE BOOL
                Statics.s_P2 = true;
                Statics.s_P1 = false;
                MainScript.player1 = true;
                MainScript.player2 = false;
                FinalAnswersEditText.s_playerTryedToAnswer = false;
                Click.s_playerOpendSingleField = false;

                PlayerPrefs.SetInt("Rematch", 0);
            }
            else
            {
                // With no games left, the video layout opens while startMenu stays active;
                // showedLayout index 8 marks it.
                watchVideoLayout.gameObject.SetActive(true);
                CloseLayouts.showedLayout[8] = true;
                //closa layouts bool keeper
                CloseLayouts.showedLayout[0] = false;
            }
        }
        //NEW GAME
        newGame = PlayerPrefs.GetInt("NewGame");
        if (newGame == 2)
        {
            if ((TimeToWait.gamesLeftToPlay) > 0)
            {
                Debug.Log("Ovde");
                pSounds.ZustaviZvuk(0);
                 
                startMenu.gameObject.SetActive(false);
                gameScreen.gameObject.SetActive(true);
                //closa layouts bool keeper
                CloseLayouts.showedLayout[1] = true;
                CloseLayouts.showedLayout[0] = false;
                //GLAVNE BOOL
                Statics.s_P2 = true;
                Statics.s_P1 = false;
                MainScript.player1 = true;
                MainScript.player2 = false;
                FinalAnswersEditText.s_playerTryedToAnswer = false;
                Click.s_playerOpendSingleField = false;
                PlayerPrefs.SetInt("NewGame", 0);
            }
            else
            {
                watchVideoLayout.gameObject.SetActive(true);
                CloseLayouts.showedLayout[8] = true;
                    //closa layouts bool keeper
                CloseLayouts.showedLayout[0] = false;
            }
        }
   


    }

    Transform tempTransform;
    private void Update()
    {

        // A tap counts only when press and release raycast to the same transform. The press stores
        // the hit in tempTransform (null on a miss) and the release compares against it, so
        // sliding off a button before release cancels it.
        if(Input.GetMouseButtonDown(0))
        {
            Ray raycast = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            tempTransform = null;
            if (Physics.Raycast(raycast, out hit))
            {
                if (hit.transform != null)
                {
                    tempTransform = hit.transform;
                }
            }

        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray raycast = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(raycast, out hit))
            {
                if (hit.transform == tempTransform)
                {
                    if (hit.transform == player2)
                    {
                        if (TimeToWait.gamesLeftToPlay > 0 )
                        {
                            gameScreen.gameObject.SetActive(true);
                            startMenu.gameObject.SetActive(false);

                            pSounds.ZustaviZvuk(0);

                            // Also clears MainScript.backFromGame, which the rematch and new-game
                            // paths in OnEnable leave unchanged.
                            MainScript.backFromGame = false;
                            //closa layouts bool keeper
                            CloseLayouts.showedLayout[1] = true;
                            CloseLayouts.showedLayout[0] = false;
                            //GLAVNE BOOL
                            Statics.s_P2 = true;
                            Statics.s_P1 = false;
                            MainScript.player1 = true;
                            MainScript.player2 = false;
                            FinalAnswersEditText.s_playerTryedToAnswer = false;
                            Click.s_playerOpendSingleField = false;
                        }
                        else
                        {
                            watchVideoLayout.gameObject.SetActive(true);
                            CloseLayouts.showedLayout[8] = true;
                            //closa layouts bool keeper
                            CloseLayouts.showedLayout[0] = false;
                        }
                    }

					if(hit.transform == settingsMenuButton){
						startMenu.gameObject.SetActive(false);
						settingsMenuLayout.gameObject.SetActive(true);
						CloseLayouts.showedLayout[0] = false;
						CloseLayouts.showedLayout[2] = true;
					}
                    //MORE APPS
					if(hit.transform == moreAppsButton){
						if(!Application.isEditor){
						AndroidJavaClass pClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
						using (pClass)
						{
						AndroidJavaObject pObject = 
						
						pClass.GetStatic<AndroidJavaObject>("currentActivity");
					
						using (pObject)
							{
                                pObject.Call("moreApps");

							}
						}
						}
					}
					if(hit.transform == shareButton){
						if (!Application.isEditor)
						{
							AndroidJavaClass pClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
							using (pClass)
							{
                    
								AndroidJavaObject pObject = 
							
									pClass.GetStatic<AndroidJavaObject>("currentActivity");
							
								using (pObject)
								{

                                    // Passes the stored IconID to the activity's share_app; it is
                                    // the same index that picks the logo in OnEnable.
                                    int id = PlayerPrefs.GetInt("IconID",0);

								 	pObject.Call("share_app", id);
								}
							}
                    
						}
					}
                    if (hit.transform== aboutButton)
                    {
                        // Sets both Statics.calledFromMain and calledFromStart before the about
                        // screen opens; showedLayout index 12 marks that screen.
                        Statics.calledFromMain = true;
                        aboutScreen.gameObject.SetActive(true);
                        startMenu.gameObject.SetActive(false);
                        CloseLayouts.showedLayout[0] = false;
                        CloseLayouts.showedLayout[12] = true;
                        calledFromStart = true;

                    }
                          



                }
            }
        }
    }


}
