/*
 * Starts an async load of build index 1 and stretches the loader bar's x scale with the load
 * progress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoaderForScene : MonoBehaviour {
    AsyncOperation async;
    public Transform loader_bar;
    private float procenat;
    private int i_test = 1;

	// Use this for initialization
	IEnumerator Start () {

        async = SceneManager.LoadSceneAsync(1);

        yield return async;
        
        Debug.Log("Loading complete");

	}
	
	// Update is called once per frame
	void Update () {
        // Progress runs from 0 to 1, so the x scale goes from 0 to 29.53; at 0.5 it is 14.765.
        procenat = async.progress * 29.53f;
        loader_bar.transform.localScale = new Vector3(procenat, loader_bar.transform.localScale.y, loader_bar.transform.localScale.z);

    }
}
