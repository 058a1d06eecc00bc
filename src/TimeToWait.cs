/*
 * Runs the wait countdown shown when no games are left. OnEnable reads the exit and fifth-game
 * timestamps, in milliseconds, from PlayerPrefs. It restores 5 games when more than 605 s have
 * passed and sets time to the seconds still remaining of a 600 s wait. Each frame, Update counts
 * time down on the timer text. When the time runs out, it restores 5 games once, guarded by the
 * saved ONLY flag. A tap on exitButton hides the layout.
 */
using UnityEngine;
using System;

public class TimeToWait : MonoBehaviour {

	public static float time = 600;
	public Transform timer;
	
	private long currentTime;
	private long exitTime;
	public static long fifthTime;
	private float timeForExtraWhileWaiting = 600;

	public static int gamesLeftToPlay;

	public Transform tmerLayout;

    public static string onlyOne;

    public Transform exitButton;
	void OnEnable () {

        onlyOne = PlayerPrefs.GetString("ONLY", "FALSE");

        Debug.Log("app test - USAO U START U TIMETOTEST.CS");
        Debug.Log("app test - GAMES TO PLAY = " + TimeToWait.gamesLeftToPlay);
        //I get the times from Palyer Prefs
		exitTime = System.Convert.ToInt64(PlayerPrefs.GetString ("TIME_OF_EXIT","0"));
        fifthTime = System.Convert.ToInt64(PlayerPrefs.GetString("TIME_FIFHT_WAS_PLAYED", "0"));

        if (gamesLeftToPlay == 0)
        {
            if (((DateTime.Now.Ticks / 10000) - fifthTime) > 605000)
            {
                gamesLeftToPlay = 5;
                PlayerPrefs.SetInt("LEFTTOPLAY", gamesLeftToPlay);
            }
        }

        Debug.Log("app test - EXIT TIME" + exitTime );
        Debug.Log("app test - FIFHT TIME" + fifthTime );


        //This is only to get the time left to wait since the previous use
        if ( ((DateTime.Now.Ticks/10000)-fifthTime)> 0 ) {
			if(((DateTime.Now.Ticks/10000)-fifthTime)<=600000)
			{
				// Remaining seconds are the elapsed milliseconds integer-divided by 1000 and taken
				// from 600: with 250500 ms elapsed, 250500 / 1000 = 250 and time becomes 350. Past
				// 600000 ms, time keeps its current value.
				time = 600 - (((DateTime.Now.Ticks/10000)-fifthTime)/1000);
            }
        }
	
	}
	
	// Update is called once per frame
	void Update () {
        if (gamesLeftToPlay == 0)
        {
            if (((DateTime.Now.Ticks / 10000) - fifthTime) <= 605000)
            {
                if (time > 0)
                {
					// Pads seconds below 10 with a zero.
					if( time%60 >= 10){
						// Shows minutes with a leading 0: 350 s gives 05:50, and 125.4 s goes
						// through the branch below and gives 02:05.
						timer.GetComponent<TextMesh>().text = "0" + (int)time/60 + ":" + (int)time%60;
					}
					else{
						timer.GetComponent<TextMesh>().text = "0" + (int)time/60 + ":0" + (int)time%60;
					}
					time -= Time.deltaTime;
                }
                else
                {
                    Debug.Log("app test - onlyOne= " + onlyOne);
                    // ONLY is stored in PlayerPrefs, so while it reads TRUE this expiry does
                    // nothing and time stays at or below zero until OnEnable recomputes it.
                    if(string.Compare(onlyOne, "FALSE")==0){
                     onlyOne = "TRUE";
                     PlayerPrefs.SetString("ONLY", onlyOne);    
                     tmerLayout.gameObject.SetActive(false);
                     CloseLayouts.showedLayout[8] = false;
                     gamesLeftToPlay = 5;
                     PlayerPrefs.SetInt("LEFTTOPLAY", gamesLeftToPlay);
                     Debug.Log("app test - ISTEKLO VREME POMERAM!!!!");

                    }
                    
                }
            }
        }
     
        if (Input.GetMouseButtonDown(0))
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
                    // Here the release alone decides: any release over exitButton closes the
                    // layout, wherever the press began.
                    if(hit.transform==exitButton)
                    {
                        tmerLayout.gameObject.SetActive(false);
                        CloseLayouts.showedLayout[8] = false;
                        CloseLayouts.showedLayout[0] = true;
                    }
                }
            }
	}

    Transform tempTransform;

}
