/*
 * Drives a loading screen. On start it sets the "FirstTime" pref and activates loaderForScene.
 * Public methods that take strings choose the logo and language prefs. A tap that presses and
 * releases on buttonCont loads "Asociacije". Coroutines either fill the bar then load the scene,
 * or wait and then swap the bar for the continue button once temp is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoadingScreenScript : MonoBehaviour {
    private float i;
    public Transform tmp;

    public Sprite[] logo;
    public Transform logoHolder;
    public Transform buttonCont;
    public Transform loaderBar;
    public TextMesh contText;
    private bool temp;

    public GameObject loaderForScene;


    private Transform tempTransform;

    private bool loader = true;

    void Start () {
        PlayerPrefs.SetString("FirstTime", "true");

        loaderForScene.SetActive(true);


    }

    /// <summary>
    /// Fills the bar in 100 steps of time/100 seconds each; with time 5, each step waits 0.05 s.
    /// The last step sets x to 0.2953 * 99 = 29.2347.
    /// </summary>
    IEnumerator noviLoader(float time, int level)
    {
        for (int i = 0; i < 100; i++)
        {
            yield return new WaitForSeconds(time / 100);
            tmp.transform.localScale = new Vector3(0.2953f * i, tmp.transform.localScale.y, tmp.transform.localScale.z);
        }

        // Passing "nijeadmob" takes the else branch, so the scene loads once the fill ends.
        ProverioAdmob("nijeadmob");
    }

    /// <summary>
    /// Only the exact string "admob" shows the continue button and hides the bar; any other value
    /// loads "Asociacije" at once.
    /// </summary>
    public void ProverioAdmob(string arg)
    {
        if(arg == "admob")
        {
            buttonCont.gameObject.SetActive(true);
            loaderBar.gameObject.SetActive(false);
        }
        else
        {
            SceneManager.LoadScene("Asociacije");
        }
    }


    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            tempTransform = null;
            if (Physics.Raycast(ray, out hit) && hit.transform != null)
            {
                tempTransform = hit.transform;
            }
        }


        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit) && hit.transform == tempTransform)
            {
                if (hit.transform == buttonCont)
                {
                    SceneManager.LoadScene("Asociacije");
                }
            }
        }

        i = i + .015f;
    }

    /// <summary>
    /// temp is checked again after the wait, so if adMobUcitan sets it during the delay, the button
    /// still appears; if temp stays false, nothing happens.
    /// </summary>
    IEnumerator MyLoadLevel(float delay, int level)
    {
        if(!temp)
        {
            yield return new WaitForSeconds(delay);
        }

        if(temp)
        {
            buttonCont.gameObject.SetActive(true);
            loaderBar.gameObject.SetActive(false);
            loader = false;
        }
    }


    /// <summary>
    /// Only the exact string "true" sets the flag, and nothing shown clears it again.
    /// </summary>
    public void adMobUcitan(string arg)
    {
        if(arg == "true")
        {
            temp = true;
        }
    }

    /// <summary>
    /// The language pref is written only while "LanguageChanged" is missing or "FALSE", so a
    /// language that was already set is kept.
    /// </summary>
    public void testiram(string nesto)
    {
        if(PlayerPrefs.GetString("LanguageChanged", "FALSE") == "FALSE")
        {
            PlayerPrefs.SetString("language", nesto);
        }
    }

    public void LocaleShort(string localeShort)
    {
        if(PlayerPrefs.GetString("LanguageChanged", "FALSE") == "FALSE")
        {
            // int.Parse throws on text that is not a number, and logo[i] throws if the index is
            // outside the array.
            int i = int.Parse(localeShort);

            logoHolder.GetComponent<SpriteRenderer>().sprite = logo[i];

            PlayerPrefs.SetInt("IconID", i);
        }
        else
        {
            // Uses the saved icon index, or 0 if none was saved.
            int i =PlayerPrefs.GetInt("IconID", 0);
            logoHolder.GetComponent<SpriteRenderer>().sprite = logo[i]; 
        }

        loaderForScene.SetActive(true);

    }


    
}
