/*
 * Handles the share and rate buttons. Sharing needs a network connection and otherwise shows
 * NetCheckingPanel. On Android it builds a plain-text send intent through the Java bridge and
 * opens the system chooser. RateUs opens the store page through a market URI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShareAndRate : MonoBehaviour {

    public GameObject NetCheckingPanel;
    string subject = "Tricky Bike Legend 2018";
    string body = "https://play.google.com/store/apps/details?id=com.example.trickybike";

    public void OnAndroidTextSharingClick()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            StartCoroutine(ShareAndroidText());
        }
        else
        {
            NetCheckingPanel.SetActive(true);
        }
    }
    IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // ACTION_SEND with type text/plain carries subject as EXTRA_SUBJECT and body as
        // EXTRA_TEXT, so the receiving app gets the store link as the message text.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // Wrapping the intent in a chooser titled "Share Via" lets the user pick the target app,
        // and it is started from Unity's current activity.
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);

    }
    public void OniOSTextSharingClick()
    {
    }
    public void RateUs()
    {
        Application.OpenURL("market://details?id=YOUR_ID");
    }
}
