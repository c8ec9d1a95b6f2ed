using UnityEngine;

/// <summary>
/// Sits on the rider's body. GameManager polls CheckCompleteOrDie and clears it: 1 when the body
/// reaches the finish, 2 when it hits the ground.
/// </summary>
public class BodyTrigger : MonoBehaviour
{
    public static int CheckCompleteOrDie = 0;
    public static int CheckNitroPhariAa = 0;

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Finish")
        {
            CheckCompleteOrDie = 1;
        }
        if (Col.gameObject.tag == "Ground")
        {
            CheckCompleteOrDie = 2;
        }
    }
}
