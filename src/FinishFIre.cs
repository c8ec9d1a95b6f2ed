using UnityEngine;

/// <summary>
/// Lights the finish fire the first time an object tagged "Player" enters the trigger. It is never
/// switched off again.
/// </summary>
public class FinishFIre : MonoBehaviour
{

    public GameObject FireParticles;
    // Start is called before the first frame update
    void Start()
    {
      FireParticles.SetActive(false);
    }
    void OnTriggerEnter(Collider Col)
    {
      if(Col.gameObject.tag == "Player")
      {
        FireParticles.SetActive(true);
      }
    }
}
