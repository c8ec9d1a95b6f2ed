/*
 * Spins the object by XSide, YSide and ZSide degrees per second on each frame in Update, and a
 * coroutine adds another deltaTime-scaled step every 0.1 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rotation : MonoBehaviour
{
    public float XSide;
    public float YSide;
    public float ZSide;

    void Start ()
    {
        StartCoroutine(RotateMe());
    }

    IEnumerator RotateMe()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            gameObject.transform.Rotate(XSide * Time.deltaTime, YSide * Time.deltaTime, ZSide * Time.deltaTime);
        }
    }

    void Update ()
    {
        gameObject.transform.Rotate(XSide * Time.deltaTime, YSide * Time.deltaTime, ZSide * Time.deltaTime);
    }
}
