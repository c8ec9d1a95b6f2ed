using UnityEngine;

public class OffsetMotion : MonoBehaviour {

    public float XOffset;
    public float YOffset;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Each axis scrolls independently; a zero offset keeps that axis still.
        gameObject.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(XOffset * Time.time, YOffset * Time.time));
	}
}
