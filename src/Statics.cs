using UnityEngine;

public class Statics : MonoBehaviour {

	public static bool s_P2=false, s_P1=false;
    //Kontrola da li je udvoje dosao preko MAIN menija
    public static bool calledFromMain = false;
    //Opcije zvuk
    public PlaySounds pSounds;

	/// <summary>
	/// Android callbacks: mute all audio during a call and restore it afterwards.
	/// </summary>
	public void ugasiKadZove(string arg){

        AudioListener.volume = 0;
	}

	public void upaliKadZavrsi(string arg){

        AudioListener.volume = 1;
	}


}
