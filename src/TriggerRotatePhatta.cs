/*
 * Sets Phatta to a fixed start angle, and when a "Player"-tagged collider enters, turns it about z
 * in a coroutine until it snaps to a final angle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerRotatePhatta : MonoBehaviour {

    public GameObject Phatta;
	public int Speed = -5;

	// Use this for initialization
	void Start ()
    {
        Phatta.transform.eulerAngles = new Vector3(-91.43701f, 0, 90);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    private void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            StartCoroutine(PhattaGhumao());
        }
    }

    IEnumerator PhattaGhumao()
    {
        while(true)
        {
            // Tests the z component of the rotation quaternion, not the Euler angle; while it is
            // non-negative, Phatta turns Speed times deltaTime degrees every 0.03 seconds, then
            // snaps and stops. Each Player entry starts another coroutine.
            if (Phatta.transform.rotation.z >= 0)
            {
                Phatta.transform.Rotate(0, 0, Speed * Time.deltaTime);

                yield return new WaitForSeconds(0.03f);
            }
            else
            {
                Phatta.transform.eulerAngles = new Vector3(-91.43701f, 0, 0);
                break;
            }
        }
    }
}
