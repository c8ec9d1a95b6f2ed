using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        StartCoroutine(LoadingGame());
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator LoadingGame()
    {
        // Splash stays for four seconds, then loads the scene at build index 1.
        yield return new WaitForSeconds(4f);
        Application.LoadLevel(1);
    }
}
