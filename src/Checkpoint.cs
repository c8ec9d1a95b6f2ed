using UnityEngine;

/// <summary>
/// Sits on a checkpoint's trigger. The flags are static, so they outlive the scene reload of a
/// checkpoint retry; GameManager resets them on Next and MainMenu.
/// </summary>
public class Checkpoint : MonoBehaviour
{
    public static int CheckIfFirstCheckPointPicked = 0;
    public static int CheckFirstTimePlayed = 0;
    // Where Motorcycle_Controller puts the bike on a checkpoint retry.
    public static Vector3 CheckPointPosition;

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            CheckIfFirstCheckPointPicked = 1;
            CheckPointPosition = transform.position;
        }
    }
}
