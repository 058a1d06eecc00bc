using UnityEngine;
using ArabicSupport;

#if UNITY_WP8
using Keyboard = TouchScreenKeyboardBase;
#else
using Keyboard = UnityEngine.TouchScreenKeyboard;
#endif

public class ChangePlayerName : MonoBehaviour {

    public Transform changePlayer1Text;
	private string rez2dKamera2;
    public TextMesh p1Text;
    public Transform changePlayer2Text;
    public TextMesh p2Text;
    private bool klickNaImePlayer2 = false;
    private bool klickNaImePlayer1 = false;

    private Transform tempTransform;
    private Keyboard keyboard;

    // Use this for initialization
    void Start () {
        
    }
	

#if (UNITY_STANDALONE || UNITY_EDITOR || UNITY_ANDROID || UNITY_WP8)

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            tempTransform = null;
            if (Physics.Raycast(ray, out hit))
            {
                if(hit.transform != null)
                {
                    tempTransform = hit.transform;
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if(hit.transform == tempTransform)
                {
                    if (hit.transform == changePlayer1Text)
                    {
                        klickNaImePlayer1 = true;
                        rez2dKamera2 = hit.transform.name;
                        Time.timeScale = 0;
                        KlikNa2DObjekat(rez2dKamera2);
                    }

                    if (hit.transform == changePlayer2Text)
                    {
                        klickNaImePlayer2 = true;
                        rez2dKamera2 = hit.transform.name;
                        Time.timeScale = 0;
                        KlikNa2DObjekat(rez2dKamera2);
                    }

                }

            }

        }

        if ((keyboard != null && keyboard.done == true) && klickNaImePlayer1 == true)
        {
            string noviNaziv = keyboard.text;
            if (noviNaziv != string.Empty)
            {
                p1Text.text = noviNaziv;
                klickNaImePlayer1 = false;
                PlayerPrefs.SetString("Player1", noviNaziv);
                Time.timeScale = 1;
            }
            else
            {
                klickNaImePlayer1 = false;
                Time.timeScale = 1;
            }
        }

        if ((keyboard != null && keyboard.done == true) && klickNaImePlayer2 == true)
        {
            string noviNaziv = keyboard.text;
            if (noviNaziv != string.Empty)
            {
                p2Text.text = noviNaziv;
                klickNaImePlayer2 = false;
                PlayerPrefs.SetString("Player2", noviNaziv);
                Time.timeScale = 1;
            }
            else
            {
                klickNaImePlayer2 = false;
                Time.timeScale = 1;
            }
        }

    }
#endif

    private void UpaliTastaturu()
    {
        Keyboard.hideInput = true;
        keyboard = Keyboard.Open("", TouchScreenKeyboardType.Default, false, false, false, true);
    }

    private void KlikNa2DObjekat(string imeObjekta)
    {
       
        if (Keyboard.isSupported)
        {
            UpaliTastaturu();
        }
        else
        {
            Time.timeScale = 1;
        }

    }
}
