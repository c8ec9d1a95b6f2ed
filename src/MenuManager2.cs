/*
 * Drives the main menu. Start shows the water and environment objects, then sets up and activates
 * Google Play Games and tries to sign in once per app run. The public methods act as UI handlers
 * for signing in or out, opening the achievement and leaderboard screens, showing the privacy
 * panel and toggling Water and Env. Sign-in results come back through SignInCallback, which swaps
 * the sign-in button for the player's name.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class MenuManager2 : MonoBehaviour {

 
    public GameObject PrivacyPanel;
    public GameObject Water, Env;
    /// <summary>
    /// Static, so it keeps its value across scene reloads; Start sets it from 0 to 1 so the
    /// automatic sign-in attempt runs only on the first menu load.
    /// </summary>
    public static int CheckAppOpened = 0;
    public GameObject SignInButton;
    public Text UserName;
	
	// Use this for initialization
	void Start ()
    {

        Water.SetActive(true);
        Env.SetActive(true);


        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.InitializeInstance(config);
        // Activate the Google Play Games platform
        PlayGamesPlatform.Activate();

        if (CheckAppOpened == 0)
        {
            PlayGamesPlatform.Instance.Authenticate(SignInCallback, false);
            CheckAppOpened = 1;
        }

        PrivacyPanel.SetActive(false);

    }

    public void SignIn()
    {
        // Works as a toggle: it authenticates when signed out and otherwise signs out, without
        // changing SignInButton or UserName.
        if (!PlayGamesPlatform.Instance.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.Authenticate(SignInCallback, false);
        }
        else
        {
            PlayGamesPlatform.Instance.SignOut();
        }
    }

    public void SignInCallback(bool success)
    {
        if (success)
        {
            SignInButton.SetActive(false);
            // Social.localUser reads through the platform that Start made active.
            UserName.text = Social.localUser.userName;
        }
        else
        {
            SignInButton.SetActive(true);
        }
    }

    public void ShowAchievements()
    {
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ShowAchievementsUI();
        }
    }

    public void ShowLeaderBoard()
    {
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI();
        }
    }


    public void ShowPrivacyPanel()
    {
        PrivacyPanel.SetActive(true);
    }

    public void HidePrivacyPanel(int x)
    {
        // An argument of 1 opens the policy page before closing the panel; any other value just
        // closes it.
        if(x == 1)
        {
            Application.OpenURL("https://privacy.example/privacy-policy/");
        }

        PrivacyPanel.SetActive(false);
    }

    public void WaterOn()
    {
        Water.SetActive(true);
    }

    public void WaterOff()
    {
        Water.SetActive(false);
    }

    public void EnvOn()
    {
        Env.SetActive(true);
    }

    public void EnvOff()
    {
        Env.SetActive(false);
    }
}
