/*
 * Drives a progress slider from the distance between this object and the active bike. Start
 * measures the full route from StartPosition to this object as the slider maximum. Each Update
 * then sets the slider to the remaining distance of the bike picked by MenuManager.CheckBike, so
 * it counts down toward 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class FindDistance : MonoBehaviour
{
    public Transform StartPosition, Player , Player2, Player3, Player4;
    public Slider DistanceWalaSlider;
    public static int CheckSliderZero = 0;
    public static float StoreDistance;
    public static float TeyShudaFasla;
    private float Dist1, Dist2;
 
    void Start()
    {
        CheckSliderZero = 0;
        Dist1 = Vector3.Distance(StartPosition.position, transform.position);
        StoreDistance = Dist1;
        DistanceWalaSlider.GetComponent<Slider>().maxValue = Dist1;
    }
   
    void Update()
    {
        if(MenuManager.CheckBike == 1)
        {
            Dist2 = Vector3.Distance(Player.position, transform.position);
        }
        if(MenuManager.CheckBike == 2)
        {
            Dist2 = Vector3.Distance(Player2.position, transform.position);
        }
        if(MenuManager.CheckBike == 3)
        {
            Dist2 = Vector3.Distance(Player3.position, transform.position);
        }
        if(MenuManager.CheckBike == 4)
        {
            Dist2 = Vector3.Distance(Player4.position, transform.position);
        }
     
        // Read before this frame's update, so it holds last frame's slider value.
        TeyShudaFasla = DistanceWalaSlider.GetComponent<Slider>().value;
        // Within 1 unit the flag latches and the slider stays at 0 until Start runs again; with
        // CheckBike outside 1 to 4, Dist2 keeps its initial 0 and latches at once.
        if (Dist2 == 0 || Dist2<1)
        {
            CheckSliderZero = 1;
            DistanceWalaSlider.GetComponent<Slider>().value = 0;
        }
        if(CheckSliderZero == 0)
        {
         DistanceWalaSlider.GetComponent<Slider>().value = Dist2;
        }
    }
}
