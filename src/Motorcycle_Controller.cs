using UnityEngine;

/// <summary>
/// Sits on each bike. GameManager sets ChangeSpeed per stage and for nitro, reads score for the
/// third star, and sets CheckCheckPoint before reloading for a checkpoint retry.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour
{
    public static float ChangeSpeed = 50;
    public static int score = 0;
    public static int CheckCheckPoint = 0;
    private float Speed;
    private float LastAngle;
    private float Turned;

    void Start()
    {
        if (CheckCheckPoint == 1)
        {
            transform.position = Checkpoint.CheckPointPosition;
            CheckCheckPoint = 0;
        }
        Speed = ChangeSpeed;
        LastAngle = transform.eulerAngles.z;
    }

    void Update()
    {
        // Rides forward; the speed follows ChangeSpeed as a motor pulls, by at most 100 units a
        // second each second.
        float Pull = 100 * Time.deltaTime;
        if (ChangeSpeed - Speed > Pull)
            Speed += Pull;
        else if (Speed - ChangeSpeed > Pull)
            Speed -= Pull;
        else
            Speed = ChangeSpeed;
        transform.position = new Vector3(transform.position.x + (Speed * Time.deltaTime), transform.position.y, transform.position.z);

        // Adds up the turn about z since the last frame, the short way round; every full turn,
        // either way, is one trick.
        float Angle = transform.eulerAngles.z;
        float Delta = Angle - LastAngle;
        if (Delta > 180)
            Delta -= 360;
        if (Delta < -180)
            Delta += 360;
        Turned += Delta;
        LastAngle = Angle;
        if (Turned >= 360 || Turned <= -360)
        {
            score++;
            Turned = 0;
        }
    }
}
