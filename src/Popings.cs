/*
 * Makes a UI element pulse forever. A coroutine started in Start grows its RectTransform scale in
 * ten steps, then shrinks it in ten steps, taking one step every 0.05 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Popings : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        StartCoroutine(PopingFunction());

    }
	
	IEnumerator PopingFunction()
    {
        while (true)
        {
            for (int i = 0; i < 10; i++)
            {
                yield return new WaitForSeconds(0.05f);
                // Each step adds that frame's Time.deltaTime to x and y, for example about 0.017
                // at 60 fps, so ten steps grow the scale by roughly 0.17; z is set to 0.
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(gameObject.GetComponent<RectTransform>().localScale.x + (1 * Time.deltaTime), gameObject.GetComponent<RectTransform>().localScale.y + (1 * Time.deltaTime), 0);
            }

            for (int i = 0; i < 10; i++)
            {
                yield return new WaitForSeconds(0.05f);
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(gameObject.GetComponent<RectTransform>().localScale.x - (1 * Time.deltaTime), gameObject.GetComponent<RectTransform>().localScale.y - (1 * Time.deltaTime), 0);
            }
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
	    
	}
}
