using UnityEngine;

public class MoveTextureOffset : MonoBehaviour {

	public float OffsetSpeed;
	private Renderer Rend;
	
	// Use this for initialization
	void Start ()
    {
        Rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Offset grows with total elapsed time, so speed 0.5 gives an offset of 5 after 10
        // seconds.
        float offset = Time.time * OffsetSpeed;
        Rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
	}
}
