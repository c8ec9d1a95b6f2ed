using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnRigidBody : MonoBehaviour
{
    public float DelieyTime;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    /// <summary>
    /// Collision starts the delay; after DelieyTime seconds the body turns dynamic and falls. Every
    /// contact starts another wait.
    /// </summary>
    IEnumerator OnCollisionEnter()
    {
        yield return new WaitForSeconds(DelieyTime);
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
}
