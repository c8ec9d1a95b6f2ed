/*
 * Runs an in-game tutorial. Trigger zones with tags such as "NitroTut" or "JumpTut" each open a
 * panel and show the matching hand pointer, then slow time down and freeze it until the player
 * dismisses the panels through HideTutorialPanels. Start shows only panel 0 and hand 0, and
 * BreakPressed hides every hand.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    /// <summary>
    /// Start and the trigger handler use indexes 0 to 6, so Hand needs at least seven entries.
    /// </summary>
    public GameObject[] Hand;
    /// <summary>
    /// Start uses indexes 0 to 5 and HideTutorialPanels uses 0 to 6, so this array needs at least
    /// seven entries.
    /// </summary>
    public GameObject[] TutorialPanels;
    // Use this for initialization
    void Start()
    {
        Hand[0].SetActive(true);
        Hand[1].SetActive(false);
        Hand[2].SetActive(false);
        Hand[3].SetActive(false);
        Hand[4].SetActive(false);
        Hand[5].SetActive(false);
        Hand[6].SetActive(false);

        TutorialPanels[0].SetActive(true);
        TutorialPanels[1].SetActive(false);
        TutorialPanels[2].SetActive(false);
        TutorialPanels[3].SetActive(false);
        TutorialPanels[4].SetActive(false);
        TutorialPanels[5].SetActive(false);

    }

    public void BreakPressed()
    {
        Hand[0].SetActive(false);
        Hand[1].SetActive(false);
        Hand[2].SetActive(false);
        Hand[3].SetActive(false);
        Hand[4].SetActive(false);
        Hand[5].SetActive(false);
        Hand[6].SetActive(false);
    }

    /// <summary>
    /// Each tag maps to one panel and one set of hands: Nitro shows panel 1 and hand 1, LeftRight
    /// panel 2 and hands 3 and 4, Break panel 3 and hand 2, Jump panel 4 and hand 5, Camera panel 5
    /// and hand 6. All other hands are hidden, and panels opened earlier stay as they are.
    /// </summary>
    private void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "NitroTut")
        {
            print("Nitro");
            TutorialPanels[1].SetActive(true);
            Hand[0].SetActive(false);
            Hand[1].SetActive(true);
            Hand[2].SetActive(false);
            Hand[3].SetActive(false);
            Hand[4].SetActive(false);
            Hand[5].SetActive(false);
            Hand[6].SetActive(false);

            StartCoroutine(StopTime());
        }

        if (Col.gameObject.tag == "LeftRightTut")
        {
            print("LeftRight");
            TutorialPanels[2].SetActive(true);
            Hand[0].SetActive(false);
            Hand[1].SetActive(false);
            Hand[2].SetActive(false);
            Hand[3].SetActive(true);
            Hand[4].SetActive(true);
            Hand[5].SetActive(false);
            Hand[6].SetActive(false);
            StartCoroutine(StopTime());
        }

        if (Col.gameObject.tag == "BreakTut")
        {
            print("Break");
            TutorialPanels[3].SetActive(true);
            Hand[0].SetActive(false);
            Hand[1].SetActive(false);
            Hand[2].SetActive(true);
            Hand[3].SetActive(false);
            Hand[4].SetActive(false);
            Hand[5].SetActive(false);
            Hand[6].SetActive(false);
            StartCoroutine(StopTime());
        }

        if (Col.gameObject.tag == "JumpTut")
        {
            print("Jump");
            TutorialPanels[4].SetActive(true);
            Hand[0].SetActive(false);
            Hand[1].SetActive(false);
            Hand[2].SetActive(false);
            Hand[3].SetActive(false);
            Hand[4].SetActive(false);
            Hand[5].SetActive(true);
            Hand[6].SetActive(false);
            StartCoroutine(StopTime());
        }
        if (Col.gameObject.tag == "CameraTut")
        {
            print("Camera");
            TutorialPanels[5].SetActive(true);
            Hand[0].SetActive(false);
            Hand[1].SetActive(false);
            Hand[2].SetActive(false);
            Hand[3].SetActive(false);
            Hand[4].SetActive(false);
            Hand[5].SetActive(false);
            Hand[6].SetActive(true);
            StartCoroutine(StopTime());
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so at timeScale 0.1 the 0.1-second wait lasts about one
    /// real second of slow motion before time freezes at 0.
    /// </summary>
    IEnumerator StopTime()
    {
        Time.timeScale = 0.1f;
        yield return new WaitForSeconds(0.1f);
        Time.timeScale = 0;
    }

    public void HideTutorialPanels()
    {
        // Taps during the slow-motion phase, when timeScale is 0.1, are ignored; at 0 or 1 it
        // restores normal speed and hides every panel.
        if(Time.timeScale == 0 || Time.timeScale == 1)
        {
            Time.timeScale = 1;
            TutorialPanels[0].SetActive(false);
            TutorialPanels[1].SetActive(false);
            TutorialPanels[2].SetActive(false);
            TutorialPanels[3].SetActive(false);
            TutorialPanels[4].SetActive(false);
            TutorialPanels[5].SetActive(false);
            TutorialPanels[6].SetActive(false);
        }
    }
}
