/*
 * Plays or stops entries of an inspector-filled AudioSource array by index. The index must lie
 * within the array, and null slots are skipped. PustiZvuk restarts a source that is already
 * playing.
 */
using UnityEngine;

public class PlaySounds : MonoBehaviour {

	public AudioSource[] sfxSounds;

	public void PustiZvuk(int number)
	{
		if (sfxSounds [number] != null) {

			if (sfxSounds [number].isPlaying) {
				Debug.Log ("pusta zvuk: " + number);
				sfxSounds [number].Stop ();
			}

			sfxSounds [number].Play ();
		}
	}
	public void ZustaviZvuk(int number)
	{
		if (sfxSounds [number] != null) {
			
			if (sfxSounds [number].isPlaying) {
				Debug.Log ("pusta zvuk: " + number);
				sfxSounds [number].Stop ();
			}
		}
	}
}
