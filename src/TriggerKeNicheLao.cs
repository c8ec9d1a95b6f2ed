/*
 * Keeps this object's Animator off until a collider tagged "Player" enters its trigger, then
 * enables it so the animation starts playing; later entries leave it enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerKeNicheLao : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        gameObject.GetComponent<Animator>().enabled = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    private void OnTriggerEnter(Collider Col)
    {
        if(Col.gameObject.tag == "Player")
        {
            gameObject.GetComponent<Animator>().enabled = true;
        }
    }

    IEnumerator PhattaApniJagaPeLao()
    {
        yield return new WaitForSeconds(0.03f);   
    }
}
