/*
 * Runs the main menu scene of a bike game. Start reads PlayerPrefs to rebuild stage locks, best
 * times, star rows, volume and graphics quality, then chooses the first screen: a world's stage
 * list when GameManager.CheckIfNext is set, otherwise the main menu. Button handlers switch panels
 * for world selection, stage lists, bike preview, customization and coin offers. The bike preview
 * methods show one of four bikes with its price, and UnlockBikePlease charges coins for whichever
 * preview is active. The static fields CheckStage, CheckWold and CheckBike keep the choices across
 * scene loads, and SelectStage stores the stage before LoadGame loads scene index 2.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.Advertisements;

/// <summary>
/// The public fields are assigned in the Inspector. Start calls SetActive or reads nearly all of
/// them, so any unassigned one throws a NullReferenceException on the first menu load.
/// </summary>
public class MenuManager : MonoBehaviour
{
    private AutoScrollStages ASS = new AutoScrollStages();
    public GameObject MenuPanel;
    public GameObject LoadingPanel;
    public GameObject ChangingGraphicsLoadingPanel;
    /// <summary>
    /// Start, BackToMenu and ShowStagesCorraspondingToTheMode hide this world list.
    /// GoToWorldSelection and BackToWorldSelection show it.
    /// </summary>
    public GameObject WorldSelectinoPanel;
    public GameObject ExitPermissionPanel;
    [Space]
    public GameObject WaterSection;

    [Space]
    public GameObject OffRoad;

    [Space]
    public GameObject Galaxy;

    [Space]
    public GameObject Lava;

    [Space]
    public GameObject MenuCamera;

    [Space]
    public GameObject ManCamera;

    /// <summary>
    /// Static, so the stage chosen in SelectStage keeps its value after the scene changes. LoadGame
    /// prints CheckStage % 2.
    /// </summary>
    public static int CheckStage = 1;

    /// <summary>
    /// World number: 1 water, 2 off-road, 3 galaxy (set by the Show*Section methods), 4 lava (set
    /// by ShowLava). Start reopens the stage list for 1 to 3 when returning from a stage.
    /// </summary>
    public static int CheckWold = 1;
    /// <summary>
    /// Start sets this back to 0 on every menu load.
    /// </summary>
    public static int CheckIfNotDieEvenOnce = 0;

    [Space]
    public Text TotalCoins;

    [Space]
    public Text QualityText;
    [Space]
    public Text TotalStars;

    /// <summary>
    /// The bike selection screen. ShowBikesData shows it, and Start may open it at random on later
    /// launches.
    /// </summary>
    public GameObject BikeSelectionData;

    /// <summary>
    /// The Show*Bike methods keep exactly one of these four previews active. UnlockBikePlease and
    /// CustomizeBike find out which bike is meant by checking activeSelf on each one.
    /// </summary>
    public GameObject TrialBike, YellowBiek, DirtBike, RedBike;
    public GameObject TrialBikeCanvas, ManCanvas;
    public GameObject QualityPanel;
    /// <summary>
    /// Arrow layout per bike: bike 1 shows only Next1, bike 2 shows Back1 and Next2, bike 3 shows
    /// Back2 and Next3, bike 4 shows only Back3.
    /// </summary>
    [Space]
    public GameObject Next1;

    [Space]
    public GameObject Next2, Next3;
    [Space]
    public GameObject Back1;

    [Space]
    public GameObject Back2, Back3;
    public Animator ManCameraAnim;

    /// <summary>
    /// These static values record the last remote values that Update wrote. They start at 0, the
    /// same as the instance defaults, so nothing is written until a remote value differs.
    /// </summary>
    public static int AppliedLevelFromRemote = 0;
    public static int AppliedBikeFromRemote = 0;

    /// <summary>
    /// Update compares these with the static Applied* values. The level is written as "L" plus this
    /// number, and the bike number 1 to 3 maps to keys Unlock2 to Unlock4.
    /// </summary>
    public int UnlockLevelFromRemote = 0;
    public int UnlocBikeFromRemote = 0;
    public Slider AudioSlider;
    public AudioSource MenuSound;

    public GameObject UnlockButton;
    public Text UnlockPriceText;
    public Text TipsText;
    public GameObject ForestButton;
    public GameObject WelcomePanel;
    public GameObject ManLockImage;
    /// <summary>
    /// Holds the AudioSource that PlayCashSound restarts after a purchase.
    /// </summary>
    public GameObject CashCutterCoundObject;

    [Space]
    public GameObject WaterDiscription;

    [Space]
    public GameObject ForestDiscription;

    [Space]
    public GameObject GalaxyDiscription;

    [Space]
    public GameObject HellDiscription;

    [Space]
    public GameObject BikeSpec1;

    [Space]
    public GameObject BikeSpec2;

    [Space]
    public GameObject BikeSpec3;

    [Space]
    public GameObject BikeSpec4;

    [Space]
    public GameObject NetCheckingPanel;

    [Space]
    public GameObject VideoNiHaghi;

    /// <summary>
    /// ShowNotEnoughMoneyPanel sets this to 1 when it had to hide ManCanvas, so
    /// HideNotEnoughMoneyPanel knows to show ManCanvas again and then clears the flag.
    /// </summary>
    public static int CheckManWalaPanelOpenKeNi = 0;
    public Button NextButton;
    /// <summary>
    /// Lock[i] belongs to stage i + 2 and its PlayerPrefs key "L" + (i + 2). Stage 1 has no lock
    /// entry.
    /// </summary>
    public GameObject[] Lock;
    /// <summary>
    /// Start writes BestTime[i - 1] for stages 1 to 60, so this array needs at least 60 entries.
    /// </summary>
    public Text[] BestTime;
    /// <summary>
    /// Three star slots per stage. Stars starts at stage 1, Stars2 at stage 21 and Stars3 at stage
    /// 41.
    /// </summary>
    public GameObject[] Stars;
    public GameObject[] Stars2;
    public GameObject[] Stars3;
    /// <summary>
    /// After a 0.01 s wait, i = 0 removes the banners and i = 1 removes them and then shows the
    /// bottom centre banner. Any other value does nothing after the wait.
    /// </summary>
    IEnumerator LoadAdsFromStart(int i)
    {
        yield return new WaitForSeconds(.01f);
        if (i == 0)
        {
            AdmobAds.Ads.RemoveAllBanners();
            AdmobAds.Ads.RemoveTopLeftBanner();
        }
        if (i == 1)
        {
            AdmobAds.Ads.RemoveAllBanners();
            AdmobAds.Ads.RemoveTopLeftBanner();
            AdmobAds.Ads.ShowBottomCentreBanner();
        }
    }
    /// <summary>
    /// HideRewardWalaCanvas turns this off 0.01 s after Start.
    /// </summary>
    public GameObject RewardWalaCanvas;

    [Space]
    public GameObject NotEnoughMoney;

    [Space]
    public GameObject UnlockAllBikesPanel;

    [Space]
    public GameObject UnlockAllBikesButtonOnBikeSelection;

    /// <summary>
    /// Order of work: reset ads and panels, rebuild locks, times and stars from PlayerPrefs, apply
    /// volume and quality, then choose between the stage list and the menu. The first-launch block
    /// comes last, so it can override the chosen screen.
    /// </summary>
    private void Start()
    {
        // Starts the world highlight at the water position, the same coordinates ShowWaterSection
        // uses.
        ModeSelectedImage.GetComponent<RectTransform>().localPosition = new Vector2(-497,164);
        Debug.Log(ShowCounterUnlockBikesPanel + " : BikesUnlock Counter ");

        StartCoroutine(LoadAdsFromStart(0));

        // The all-bikes button stays visible unless the UnlockAllBikes key is exactly 1.
        if (PlayerPrefs.GetInt("UnlockAllBikes") == 1)
        {
            UnlockAllBikesButtonOnBikeSelection.SetActive(false);
        }
        else
        {
            UnlockAllBikesButtonOnBikeSelection.SetActive(true);
        }

        TopPatti.SetActive(true);        
        VideoNiHaghi.SetActive(false);
        UnlockAllBikesPanel.SetActive(false);
        BikeSpec1.SetActive(false);
        BikeSpec2.SetActive(false);
        BikeSpec3.SetActive(false);
        BikeSpec4.SetActive(false);
        NetCheckingPanel.SetActive(false);
        ShowTips();
        // Only worlds 1 and 2 pick a description here. For any other value the descriptions keep
        // whatever state the scene gave them.
        if (CheckWold == 1)
        {
            WaterDiscription.SetActive(true);
            ForestDiscription.SetActive(false);
            GalaxyDiscription.SetActive(false);
            HellDiscription.SetActive(false);
        }
        else if (CheckWold == 2)
        {
            WaterDiscription.SetActive(false);
            ForestDiscription.SetActive(true);
            GalaxyDiscription.SetActive(false);
            HellDiscription.SetActive(false);
        }
        // The rider lock image goes away once bike 3 or bike 4 is owned. CustomizeMan repeats the
        // same check.
        if (PlayerPrefs.GetInt("Unlock3") == 1 || PlayerPrefs.GetInt("Unlock4") == 1)
        {
            ManLockImage.SetActive(false);
        }

        // The welcome panel appears only on the first menu load, because the key is saved as 1
        // when it is shown.
        if (PlayerPrefs.GetInt("Welcome") != 1)
        {
            WelcomePanel.SetActive(true);
            PlayerPrefs.SetInt("Welcome", 1);
        }
        else
        {
            WelcomePanel.SetActive(false);
        }
        LoadingPanel.SetActive(false);
        CashCutterCoundObject.SetActive(false);
        NotEnoughMoney.SetActive(false);
		TrialBike.SetActive(true);
        DirtBike.SetActive(false);
        YellowBiek.SetActive(false);
        RedBike.SetActive(false);
        UnlockButton.SetActive(false);
        // Bike 1 is shown first, so the button is hidden and this text is only a default until a
        // locked bike is previewed.
        UnlockPriceText.text = "1000";
        TotalStars.text = PlayerPrefs.GetInt("TStar").ToString();
        if (PlayerPrefs.GetInt("ForestUnlock") == 1)
        {
            ForestButton.SetActive(false);
        }
        else
        {
            ForestButton.SetActive(true);
        }
        // Every lock is turned on first, then turned off for each stage whose key is 1.
        // CheckWhichStageisLastUnlocked ends as the highest such stage: with L2 and L5 set it is
        // 5, and with none set it stays 0.
        for (int i = 0; i < Lock.Length; i++)
        {
            Lock[i].SetActive(true);
        }

        for (int i = 0; i < Lock.Length; i++)
        {
            if (PlayerPrefs.GetInt("L" + (i + 2).ToString()) == 1)
            {
                Lock[i].SetActive(false);
                CheckWhichStageisLastUnlocked = i + 2;
            }
        }

        // A stored time of 0, or a missing key, leaves the label's current text. For example,
        // STime7 = 12.345 writes "12.35" into BestTime[6].
        for (int i = 1; i <= 60; i++)
        {
            if (PlayerPrefs.GetFloat("STime" + i.ToString()) != 0)
            {
                BestTime[i - 1].text = PlayerPrefs.GetFloat("STime" + i.ToString()).ToString("F2");
            }
        }

        // All slots are cleared first so that the loops below only light up stars for stored
        // results.
        for (int i = 0; i < Stars.Length; i++)
        {
            Stars[i].SetActive(false);
        }

        for (int i = 0; i < Stars2.Length; i++)
        {
            Stars2[i].SetActive(false);
        }

        for (int i = 0; i < Stars3.Length; i++)
        {
            Stars3[i].SetActive(false);
        }

        // T1 moves forward three slots per stage, so stage i + 1 uses slots 3i to 3i + 2. The cap
        // at 59 keeps the cursor from passing slot 59. For example, SStar2 = 2 lights Stars[3] and
        // Stars[4].
        int T1 = 0;

        for (int i = 0; i < Stars.Length / 3; i++)
        {
            // A stored value of 1 or 2 lights that many of the stage's slots, and 3 or more lights
            // all three. A value of 0 or a missing key lights none.
            if (PlayerPrefs.GetInt("SStar" + (i + 1).ToString()) >= 1)
            {
                Stars[T1].SetActive(true);
            }
            if (T1 < 59)
                T1 = T1 + 1;
            if (PlayerPrefs.GetInt("SStar" + (i + 1).ToString()) >= 2)
            {
                Stars[T1].SetActive(true);
            }
            if (T1 < 59)
                T1 = T1 + 1;
            if (PlayerPrefs.GetInt("SStar" + (i + 1).ToString()) >= 3)
            {
                Stars[T1].SetActive(true);
            }
            if (T1 < 59)
                T1 = T1 + 1;
        }

        // Same layout for the second row, with index 0 reading SStar21.
        int T2 = 0;

        for (int i = 0; i < Stars2.Length / 3; i++)
        {
            if (PlayerPrefs.GetInt("SStar" + (i + 21).ToString()) >= 1)
            {
                Stars2[T2].SetActive(true);
            }
            if (T2 < 59)
                T2 = T2 + 1;
            if (PlayerPrefs.GetInt("SStar" + (i + 21).ToString()) >= 2)
            {
                Stars2[T2].SetActive(true);
            }
            if (T2 < 59)
                T2 = T2 + 1;
            if (PlayerPrefs.GetInt("SStar" + (i + 21).ToString()) >= 3)
            {
                Stars2[T2].SetActive(true);
            }
            if (T2 < 59)
                T2 = T2 + 1;
        }

        // Same layout for the third row, with index 0 reading SStar41.
        int T3 = 0;

        for (int i = 0; i < Stars3.Length / 3; i++)
        {
            if (PlayerPrefs.GetInt("SStar" + (i + 41).ToString()) >= 1)
            {
                Stars3[T3].SetActive(true);
            }
            if (T3 < 59)
                T3 = T3 + 1;
            if (PlayerPrefs.GetInt("SStar" + (i + 41).ToString()) >= 2)
            {
                Stars3[T3].SetActive(true);
            }
            if (T3 < 59)
                T3 = T3 + 1;
            if (PlayerPrefs.GetInt("SStar" + (i + 41).ToString()) >= 3)
            {
                Stars3[T3].SetActive(true);
            }
            if (T3 < 59)
                T3 = T3 + 1;
        }

        // The slider opens at the saved "AS" volume, or at 0.2 before one is saved.
        AudioSlider.value = PlayerPrefs.GetFloat("AS", 0.2f);
        // Sets the volume from the slider so the menu sound matches it before the slider's change
        // callback ever fires.
        MenuSound.volume = AudioSlider.value;
        ChangingGraphicsLoadingPanel.SetActive(false);

        // Maps CQ to quality levels: 0 is High at level 5, 1 is Medium at level 3, 2 is Low at
        // level 0. A missing key reads as 0, so the first launch gets High. Values outside 0 to 2
        // change nothing.
        if (PlayerPrefs.GetInt("CQ") == 0)
        {
            QualityText.text = "High";
            QualitySettings.SetQualityLevel(5, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        if (PlayerPrefs.GetInt("CQ") == 1)
        {
            QualityText.text = "Medium";
            QualitySettings.SetQualityLevel(3, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        if (PlayerPrefs.GetInt("CQ") == 2)
        {
            QualityText.text = "Low";
            QualitySettings.SetQualityLevel(0, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        // With the dialogs hidden, the menu camera is the active view and the rider camera is off.
        QualityPanel.SetActive(false);
        ExitPermissionPanel.SetActive(false);
        BikeSelectionData.SetActive(false);
        ManCamera.SetActive(false);
        MenuCamera.SetActive(true);
        ShowTotalCoins();
        TrialBikeCanvas.SetActive(false);
        ManCanvas.SetActive(false);
        CheckIfNotDieEvenOnce = 0;
        // Time.timeScale carries over between scenes, so it is set back to 1 here whatever the
        // previous scene left it at.
        Time.timeScale = 1;
         // A positive CheckIfNext means the player came back from a stage. The matching world's
         // stage list opens, and the flag is reset so the next load shows the main menu.
         if (GameManager.CheckIfNext > 0)
        {
            StartCoroutine(LoadAdsFromStart(1));
            GameManager.CheckIfNext = 0;
            if (CheckWold == 1)
            {
                CheckWold = 1;
                MenuPanel.SetActive(false);
                WorldSelectinoPanel.SetActive(false);
                WaterSection.SetActive(true);
            }
            if (CheckWold == 2)
            {
                CheckWold = 2;
                MenuPanel.SetActive(false);
                WorldSelectinoPanel.SetActive(false);
                OffRoad.SetActive(true);
            }
            if (CheckWold == 3)
            {
                CheckWold = 3;
                MenuPanel.SetActive(false);
                WorldSelectinoPanel.SetActive(false);
                Galaxy.SetActive(true);
            }
        }
        else
        {
            StartCoroutine(LoadAdsFromStart(0));
            MenuPanel.SetActive(true);
            WorldSelectinoPanel.SetActive(false);
            WaterSection.SetActive(false);
            OffRoad.SetActive(false);
            Galaxy.SetActive(false);
            Lava.SetActive(false);
        }
        StartCoroutine(HideRewardWalaCanvas());

        // On the very first launch the slider has already been read with the 0.2 default. Saving
        // AS = 1 here only takes effect on the next load. The welcome achievement is reported only
        // if the Play Games user is already signed in.
        if (PlayerPrefs.GetInt("FirstTimeGameOpening") == 0)
        {
            if (Social.localUser.authenticated)
            {
                PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_WELCOME", 100.0, (bool success) =>
                {
                    Debug.Log("(Lollygagger) Welcome Unlock: " + success);
                });
            }
            PlayerPrefs.SetFloat("AS", 1);
            PlayerPrefs.SetInt("FirstTimeGameOpening", 1);
        }
        else
        {
            // Random.Range with ints excludes the upper bound, so the draw is 0 to 10. When it is
            // 7 (1 chance in 11) and stage 5 is unlocked, bike selection replaces the screen
            // chosen above.
            ShowIARandomly= UnityEngine.Random.Range(0, 11);
            if (PlayerPrefs.GetInt("L5") == 1 && ShowIARandomly == 7)
            {
                WaterSection.SetActive(false);
                OffRoad.SetActive(false);
                Galaxy.SetActive(false);
                MenuPanel.SetActive(false);
                BikeSelectionData.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Hides the reward canvas 0.01 s after Start begins this coroutine, not during the same frame.
    /// </summary>
    IEnumerator HideRewardWalaCanvas()
    {
        yield return new WaitForSeconds(.01f);
        RewardWalaCanvas.SetActive(false);
    }
    public void ShowQualityPanel()
    {
        QualityPanel.SetActive(true);
    }

    public void HideQualityPanel()
    {
        QualityPanel.SetActive(false);
    }
    /// <summary>
    /// HigherQuality saves the new CQ right after starting this coroutine. The coroutine first
    /// waits 0.5 s, so the CQ it reads is already the new value. The loading panel stays up for
    /// another second, 1.5 s in all.
    /// </summary>
    IEnumerator ShowHigherQuality()
    {
        yield return new WaitForSeconds(.5f);

        if (PlayerPrefs.GetInt("CQ") == 0)
        {
            QualityText.text = "High";
            QualitySettings.SetQualityLevel(5, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        if (PlayerPrefs.GetInt("CQ") == 1)
        {
            QualityText.text = "Medium";
            QualitySettings.SetQualityLevel(3, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        if (PlayerPrefs.GetInt("CQ") == 2)
        {
            QualityText.text = "Low";
            QualitySettings.SetQualityLevel(0, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        yield return new WaitForSeconds(1);
        ChangingGraphicsLoadingPanel.SetActive(false);
    }

    /// <summary>
    /// Same timing as ShowHigherQuality, but after LowerQuality has stored the increased CQ.
    /// </summary>
    IEnumerator ShowLowerQuality()
    {
        yield return new WaitForSeconds(.5f);

        if (PlayerPrefs.GetInt("CQ") == 0)
        {
            QualityText.text = "High";
            QualitySettings.SetQualityLevel(5, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        if (PlayerPrefs.GetInt("CQ") == 1)
        {
            QualityText.text = "Medium";
            QualitySettings.SetQualityLevel(3, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        if (PlayerPrefs.GetInt("CQ") == 2)
        {
            QualityText.text = "Low";
            QualitySettings.SetQualityLevel(0, true);
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.vSyncCount = 0;
        }
        yield return new WaitForSeconds(1);
        ChangingGraphicsLoadingPanel.SetActive(false);
    }

    /// <summary>
    /// Update also opens this panel when Escape is pressed.
    /// </summary>
    public void ShowExitPermissinoPanel()
    {
        ExitPermissionPanel.SetActive(true);
    }

    public void HideExitPermissinoPanel()
    {
        ExitPermissionPanel.SetActive(false);
    }

    /// <summary>
    /// Application.Quit has no effect when running inside the Unity editor.
    /// </summary>
    public void ExitGame()
    {
        Application.Quit();
    }

    // Update is called once per frame
    void Update()
    {
        // The applied values are static and keep their values across scene loads. The unlock
        // write therefore happens only when a remote value changes, not on every frame or every
        // menu load.
        if (AppliedLevelFromRemote != UnlockLevelFromRemote || AppliedBikeFromRemote != UnlocBikeFromRemote)
        {
            // For example, a remote level 7 writes L7 = 1, which the next Start reads to hide
            // Lock[5]. A remote bike number of 1, 2 or 3 writes Unlock2, Unlock3 or Unlock4, and
            // any other bike number writes no bike key.
            PlayerPrefs.SetInt("L" + UnlockLevelFromRemote.ToString(), 1);
            if (UnlocBikeFromRemote == 1)
            {
                PlayerPrefs.SetInt("Unlock2", 1);
            }
            if (UnlocBikeFromRemote == 2)
            {
                PlayerPrefs.SetInt("Unlock3", 1);
            }
            if (UnlocBikeFromRemote == 3)
            {
                PlayerPrefs.SetInt("Unlock4", 1);
            }
            AppliedLevelFromRemote = UnlockLevelFromRemote;
            AppliedBikeFromRemote = UnlocBikeFromRemote;
        }

        // Raises any lower frame-rate target, including Unity's default of -1, to 50. Higher
        // targets are left alone.
        if (Application.targetFrameRate < 50)
        {
            Application.targetFrameRate = 50;
        }

        // On Android the system back button is reported as KeyCode.Escape, so the back button also
        // asks before exiting.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ShowExitPermissinoPanel();
        }

    }

    /// <summary>
    /// Slider callback: the value is saved as AS and applied to the menu sound right away.
    /// </summary>
    public void ChangeAudioValue()
    {
        PlayerPrefs.SetFloat("AS", AudioSlider.value);
        MenuSound.volume = AudioSlider.value;
    }

    public void HigherQuality()
    {
        // CQ stays within 0..2. HigherQuality moves it down toward 0, which the mapping above
        // shows as High.
        if (PlayerPrefs.GetInt("CQ") > 0)
        {
            ChangingGraphicsLoadingPanel.SetActive(true);
            StartCoroutine(ShowHigherQuality());
            // The step down happens only when CQ is above 0. For example, CQ 2 becomes 1, and the
            // coroutine then applies Medium.
            PlayerPrefs.SetInt("CQ", PlayerPrefs.GetInt("CQ") - 1);
        }
    }
    public void LowerQuality()
    {
        // CQ never goes above 2.
        if (PlayerPrefs.GetInt("CQ") < 2)
        {
            ChangingGraphicsLoadingPanel.SetActive(true);
            StartCoroutine(ShowLowerQuality());
            // The step up happens only when CQ is below 2. For example, CQ 0 becomes 1, and
            // ShowLowerQuality then applies Medium.
            PlayerPrefs.SetInt("CQ", PlayerPrefs.GetInt("CQ") + 1);
        }
    }

    /// <summary>
    /// A missing Coins key reads as 0, so the label shows "0".
    /// </summary>
    public void ShowTotalCoins()
    {
        TotalCoins.text = string.Empty + PlayerPrefs.GetInt("Coins");
    }

    /// <summary>
    /// Replaces any current banner with the bottom centre banner while the world list is open.
    /// </summary>
    public void GoToWorldSelection()
    {
        AdmobAds.Ads.RemoveAllBanners();
        AdmobAds.Ads.ShowBottomCentreBanner();
        WorldSelectinoPanel.SetActive(true);
        MenuPanel.SetActive(false);
    }

    public void BackToWorldSelection()
    {
        AdmobAds.Ads.RemoveAllBanners();
        AdmobAds.Ads.ShowBottomCentreBanner();
        WorldSelectinoPanel.SetActive(true);
        WaterSection.SetActive(false);
        OffRoad.SetActive(false);
        Galaxy.SetActive(false);
        Lava.SetActive(false);
    }

    /// <summary>
    /// ShowBikesData does all its work before its only yield, so the screen is set up in the same
    /// frame as this call.
    /// </summary>
    public void BikesDataFunction()
    {
            StartCoroutine(ShowBikesData());
    }

    public GameObject TopPatti;

    /// <summary>
    /// Start sets this to the highest stage number whose L key is 1, and to 0 when there is none.
    /// </summary>
    private int CheckWhichStageisLastUnlocked;
    public GameObject UnlockAllBikesButton;
    /// <summary>
    /// Restores the preview for the static CheckBike, using the same layouts as the Show*Bike
    /// methods. A CheckBike outside 1 to 4 leaves the previews as they were.
    /// </summary>
    IEnumerator ShowBikesData()
    {
        // The unlock-all button is hidden only when all three paid bikes are owned.
        if(PlayerPrefs.GetInt("Unlock2")==1 && PlayerPrefs.GetInt("Unlock3") == 1 && PlayerPrefs.GetInt("Unlock4") == 1)
        {
            UnlockAllBikesButton.SetActive(false);
        }
        print(" : Unlock 2 : "+PlayerPrefs.GetInt("Unlock2")+ " : Unlock 3 : " + PlayerPrefs.GetInt("Unlock3") + " : Unlock 4 : " + PlayerPrefs.GetInt("Unlock4"));
        MenuPanel.SetActive(false);
        TrialBikeCanvas.SetActive(false);
        BikeSelectionData.SetActive(true);
        if (CheckBike == 1)
        {
            BikeSpec1.SetActive(true);
            BikeSpec2.SetActive(false);
            BikeSpec3.SetActive(false);
            BikeSpec4.SetActive(false);
            TrialBike.SetActive(true);
            DirtBike.SetActive(false);
            YellowBiek.SetActive(false);
            RedBike.SetActive(false);
            Next1.SetActive(true);
            Next2.SetActive(false);
            Next3.SetActive(false);
            Back1.SetActive(false);
            Back2.SetActive(false);
            Back3.SetActive(false);
            UnlockButton.SetActive(false);
        }
        if (CheckBike == 2)
        {
            BikeSpec1.SetActive(false);
            BikeSpec2.SetActive(true);
            BikeSpec3.SetActive(false);
            BikeSpec4.SetActive(false);
            TrialBike.SetActive(false);
            DirtBike.SetActive(true);
            YellowBiek.SetActive(false);
            RedBike.SetActive(false);
            Next1.SetActive(false);
            Next2.SetActive(true);
            Next3.SetActive(false);
            Back1.SetActive(true);
            Back2.SetActive(false);
            Back3.SetActive(false);
            // An UnlockAllBikes value of 1 overrides the key for each bike, so the price button
            // stays hidden.
            if (PlayerPrefs.GetInt("UnlockAllBikes") != 1)
            {
                if (PlayerPrefs.GetInt("Unlock2") != 1)
                {
                    UnlockButton.SetActive(true);
                    UnlockPriceText.text = "1000";
                }
                else
                {
                    UnlockButton.SetActive(false);
                    UnlockPriceText.text = string.Empty;
                }
            }
            else
            {
                UnlockButton.SetActive(false);
                UnlockPriceText.text = string.Empty;
            }
        }
        if (CheckBike == 3)
        {
            BikeSpec1.SetActive(false);
            BikeSpec2.SetActive(false);
            BikeSpec3.SetActive(true);
            BikeSpec4.SetActive(false);
            TrialBike.SetActive(false);
            DirtBike.SetActive(false);
            YellowBiek.SetActive(true);
            RedBike.SetActive(false);
            Next1.SetActive(false);
            Next2.SetActive(false);
            Next3.SetActive(true);
            Back1.SetActive(false);
            Back2.SetActive(true);
            Back3.SetActive(false);
            if (PlayerPrefs.GetInt("UnlockAllBikes") != 1)
            {
                if (PlayerPrefs.GetInt("Unlock3") != 1)
                {
                    print("Ulock_Not_2");
                    UnlockButton.SetActive(true);
                    UnlockPriceText.text = "2000";
                }
                else
                {
                    UnlockButton.SetActive(false);
                    UnlockPriceText.text = string.Empty;
                }
            }
            else
            {
                UnlockButton.SetActive(false);
                UnlockPriceText.text = string.Empty;
            }
        }
        if (CheckBike == 4)
        {
            BikeSpec1.SetActive(false);
            BikeSpec2.SetActive(false);
            BikeSpec3.SetActive(false);
            BikeSpec4.SetActive(true);
            TrialBike.SetActive(false);
            DirtBike.SetActive(false);
            YellowBiek.SetActive(false);
            RedBike.SetActive(true);
            Next1.SetActive(false);
            Next2.SetActive(false);
            Next3.SetActive(false);
            Back1.SetActive(false);
            Back2.SetActive(false);
            Back3.SetActive(true);
            if (PlayerPrefs.GetInt("UnlockAllBikes") != 1)
            {
                if (PlayerPrefs.GetInt("Unlock4") != 1)
                {
                    print("Unlock_Not_3");
                    UnlockButton.SetActive(true);
                    UnlockPriceText.text = "4000";
                }
                else
                {
                    UnlockButton.SetActive(false);
                    UnlockPriceText.text = string.Empty;
                }
            }
            else
            {
                UnlockButton.SetActive(false);
                UnlockPriceText.text = string.Empty;
            }
        }

        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Returns from bike selection, customization or world selection to the main menu, with the
    /// menu camera active and banners removed.
    /// </summary>
    public void BackToMenu()
    {
        AdmobAds.Ads.RemoveAllBanners();
        MenuCamera.SetActive(true);
        ManCamera.SetActive(false);
        BikeSelectionData.SetActive(false);
        WorldSelectinoPanel.SetActive(false);

        TrialBikeCanvas.SetActive(false);
        ManCanvas.SetActive(false);
        MenuPanel.SetActive(true);
    }

    /// <summary>
    /// Bike 1 needs no purchase, so the button stays hidden even though the price text is set.
    /// </summary>
    public void ShowTrialBike()
    {
        BikeSpec1.SetActive(true);
        BikeSpec2.SetActive(false);
        BikeSpec3.SetActive(false);
        BikeSpec4.SetActive(false);
        TrialBike.SetActive(true);
        YellowBiek.SetActive(false);
        DirtBike.SetActive(false);
        RedBike.SetActive(false);
        Next1.SetActive(true);
        Next2.SetActive(false);
        Next3.SetActive(false);
        Back1.SetActive(false);
        Back2.SetActive(false);
        Back3.SetActive(false);
		UnlockButton.SetActive(false);
        UnlockPriceText.text = "1000";
    }

    /// <summary>
    /// Bike 2 costs 1000 coins unless it is already owned through Unlock2 or UnlockAllBikes.
    /// </summary>
    public void ShowDirtBike()
    {
        BikeSpec1.SetActive(false);
        BikeSpec2.SetActive(true);
        BikeSpec3.SetActive(false);
        BikeSpec4.SetActive(false);
        TrialBike.SetActive(false);
        DirtBike.SetActive(true);
        YellowBiek.SetActive(false);
        RedBike.SetActive(false);
        Next1.SetActive(false);
        Next2.SetActive(true);
        Next3.SetActive(false);
        Back1.SetActive(true);
        Back2.SetActive(false);
        Back3.SetActive(false);
        if (PlayerPrefs.GetInt("UnlockAllBikes") != 1)
        {
            if (PlayerPrefs.GetInt("Unlock2") != 1)
            {
                print("Unlock_Not_1");
                UnlockButton.SetActive(true);
                UnlockPriceText.text = "1000";
            }
            else
            {
                UnlockButton.SetActive(false);
                UnlockPriceText.text = string.Empty;
            }
        }
        else
        {
            UnlockButton.SetActive(false);
            UnlockPriceText.text = string.Empty;
        }
    }

    /// <summary>
    /// Bike 3 costs 2000 coins unless it is already owned through Unlock3 or UnlockAllBikes.
    /// </summary>
    public void ShowYellowBike()
    {
        BikeSpec1.SetActive(false);
        BikeSpec2.SetActive(false);
        BikeSpec3.SetActive(true);
        BikeSpec4.SetActive(false);
        TrialBike.SetActive(false);
        DirtBike.SetActive(false);
        YellowBiek.SetActive(true);
        RedBike.SetActive(false);
        Next1.SetActive(false);
        Next2.SetActive(false);
        Next3.SetActive(true);
        Back1.SetActive(false);
        Back2.SetActive(true);
        Back3.SetActive(false);
        if (PlayerPrefs.GetInt("UnlockAllBikes") != 1)
        {
            if (PlayerPrefs.GetInt("Unlock3") != 1)
            {
                print("Ulock_Not_2");
                UnlockButton.SetActive(true);
                UnlockPriceText.text = "2000";
            }
            else
            {
                UnlockButton.SetActive(false);
                UnlockPriceText.text = string.Empty;
            }
        }
        else
        {
            UnlockButton.SetActive(false);
            UnlockPriceText.text = string.Empty;
        }
    }

    /// <summary>
    /// Bike 4 costs 4000 coins unless it is already owned through Unlock4 or UnlockAllBikes.
    /// </summary>
    public void ShowRedBike()
    {
        BikeSpec1.SetActive(false);
        BikeSpec2.SetActive(false);
        BikeSpec3.SetActive(false);
        BikeSpec4.SetActive(true);
        TrialBike.SetActive(false);
        DirtBike.SetActive(false);
        YellowBiek.SetActive(false);
        RedBike.SetActive(true);
        Next1.SetActive(false);
        Next2.SetActive(false);
        Next3.SetActive(false);
        Back1.SetActive(false);
        Back2.SetActive(false);
        Back3.SetActive(true);
        if (PlayerPrefs.GetInt("UnlockAllBikes") != 1)
        {
            if (PlayerPrefs.GetInt("Unlock4") != 1)
            {
                print("Unlock_Not_3");
                UnlockButton.SetActive(true);
                UnlockPriceText.text = "4000";
            }
            else
            {
                UnlockButton.SetActive(false);
                UnlockPriceText.text = string.Empty;
            }
        }
        else
        {
            UnlockButton.SetActive(false);
            UnlockPriceText.text = string.Empty;
        }
    }

    /// <summary>
    /// The bike to buy is whichever preview is active. Each branch checks the coin balance against
    /// the price, subtracts it and sets the bike's key. For example, 2500 coins on bike 3 leaves
    /// 500 and sets Unlock3 = 1. A short balance opens NotEnoughMoney instead, and the coin label
    /// is refreshed either way.
    /// </summary>
    public void UnlockBikePlease()
    {
        if (DirtBike.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                if (Social.localUser.authenticated)
                    PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_DIRT_BIKE", 100.0, (bool success) =>
                    {
                    });
                StartCoroutine(PlayCashSound());
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Unlock2", 1);
                UnlockButton.SetActive(false);
            }
            else
            {
                NotEnoughMoney.SetActive(true);
            }
        }

        if (YellowBiek.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("Coins") >= 2000)
            {
                // The premium achievement is reported only if bike 4 is not already owned, so it
                // fires on the first of bikes 3 and 4 bought.
                if (PlayerPrefs.GetInt("Unlock4") != 1)
                {
                    if (Social.localUser.authenticated)
                        PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PREMIUM_BIKE", 100.0, (bool success) =>
                        {
                        });
                }
                StartCoroutine(PlayCashSound());
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 2000);
                PlayerPrefs.SetInt("Unlock3", 1);
                UnlockButton.SetActive(false);
            }
            else
            {
                NotEnoughMoney.SetActive(true);
            }
        }

        if (RedBike.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("Coins") >= 4000)
            {
                // Same rule from the other side: the report is skipped when bike 3 is already
                // owned.
                if (PlayerPrefs.GetInt("Unlock3") != 1)
                {
                    if (Social.localUser.authenticated)
                        PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PREMIUM_BIKE", 100.0, (bool success) =>
                        {
                        });
                }
                StartCoroutine(PlayCashSound());
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 4000);
                PlayerPrefs.SetInt("Unlock4", 1);
                UnlockButton.SetActive(false);
            }
            else
            {
                NotEnoughMoney.SetActive(true);
            }
        }


        TotalCoins.text = string.Empty + PlayerPrefs.GetInt("Coins");
    }

    /// <summary>
    /// Turning the AudioSource off and back on restarts it, provided it is set to play on awake, so
    /// each purchase plays the sound again.
    /// </summary>
    IEnumerator PlayCashSound()
    {
        CashCutterCoundObject.SetActive(true);
        CashCutterCoundObject.GetComponent<AudioSource>().enabled = false;
        CashCutterCoundObject.GetComponent<AudioSource>().enabled = true;
        yield return new WaitForSeconds(0);
    }

    public void HideNotEnoughMoneyPanel()
    {
        if(CheckManWalaPanelOpenKeNi==1)
        {
            ManCanvas.SetActive(true);
            CheckManWalaPanelOpenKeNi = 0;
        }
        NotEnoughMoney.SetActive(false);
    }

    /// <summary>
    /// If the rider canvas is open, it is hidden behind the money panel and marked with the flag so
    /// HideNotEnoughMoneyPanel can bring it back.
    /// </summary>
    public void ShowNotEnoughMoneyPanel()
    {
        if(ManCanvas.activeSelf==true)
        {
            CheckManWalaPanelOpenKeNi = 1;
            ManCanvas.SetActive(false);
        }
        NotEnoughMoney.SetActive(true);
    }

    /// <summary>
    /// The checks run in order from bike 1 to bike 4, and a later active preview would overwrite an
    /// earlier one. CheckBike is static, so ShowBikesData can later restore this bike.
    /// </summary>
    public void CustomizeBike()
    {
        if (TrialBike.activeSelf == true)
        {
            CheckBike = 1;
        }
        if (DirtBike.activeSelf == true)
        {
            CheckBike = 2;
        }
        if (YellowBiek.activeSelf == true)
        {
            CheckBike = 3;
        }
        if (RedBike.activeSelf == true)
        {
            CheckBike = 4;
        }
        print(CheckBike + " : CheckBike");
        TrialBikeCanvas.SetActive(true);
        ManCanvas.SetActive(false);
        BikeSelectionData.SetActive(false);
    }

    /// <summary>
    /// Switches to the rider camera and canvas, and first clears the rider lock image if bike 3 or
    /// bike 4 is owned.
    /// </summary>
    public void CustomizeMan()
    {
        if (PlayerPrefs.GetInt("Unlock3") == 1 || PlayerPrefs.GetInt("Unlock4") == 1)
        {
            ManLockImage.SetActive(false);
        }
        MenuCamera.SetActive(false);
        ManCamera.SetActive(true);
        MenuPanel.SetActive(false);
        ManCanvas.SetActive(true);
    }

    /// <summary>
    /// Opens the stage list for CheckWold 1 to 3. For other values, such as 4, the world list stays
    /// open and only the banner changes.
    /// </summary>
    public void ShowStagesCorraspondingToTheMode()
    {
        AdmobAds.Ads.RemoveAllBanners();
        AdmobAds.Ads.ShowBottomCentreBanner();
        if (CheckWold == 1)
        {
            WorldSelectinoPanel.SetActive(false);
            WaterSection.SetActive(true);
        }
        if (CheckWold == 2)
        {
            WorldSelectinoPanel.SetActive(false);
            OffRoad.SetActive(true);
        }
        if (CheckWold == 3)
        {
            WorldSelectinoPanel.SetActive(false);
            Galaxy.SetActive(true);
        }

    }

    public GameObject ModeSelectedImage;
    /// <summary>
    /// The four highlight positions form a 2 by 2 grid: water at (-497, 164), off-road at (-186,
    /// 164), galaxy at (-497, -110) and hell at (-186, -110). The chosen world is also saved as a
    /// string under "World".
    /// </summary>
    public void ShowWaterSection()
    {
        ModeSelectedImage.GetComponent<RectTransform>().localPosition = new Vector2(-497, 164);
        CheckWold = 1;
        PlayerPrefs.SetString("World", "1");
    }

    public void ShowOffroadSection()
    {
        ModeSelectedImage.GetComponent<RectTransform>().localPosition = new Vector2(-186, 164);
        CheckWold = 2;
        PlayerPrefs.SetString("World", "2");
    }

    public void ShowGalaxySection()
    {
        ModeSelectedImage.GetComponent<RectTransform>().localPosition = new Vector2(-497, -110);
        CheckWold = 3;
        PlayerPrefs.SetString("World", "3");
    }

    /// <summary>
    /// Sets world 4 and opens the lava list directly, without saving a "World" key.
    /// </summary>
    public void ShowLava()
    {
        CheckWold = 4;
        WorldSelectinoPanel.SetActive(false);
        Lava.SetActive(true);
    }

    public void ShowWaterDiscriptionFunction()
    {
        NextButton.interactable = true;
        WaterDiscription.SetActive(true);
        ForestDiscription.SetActive(false);
        GalaxyDiscription.SetActive(false);
        HellDiscription.SetActive(false);
    }

    public void ShowForestDiscriptionFunction()
    {
        if (PlayerPrefs.GetInt("TStar") < 25)
        {
            NextButton.interactable = true;
        }
        else
        {
            NextButton.interactable = true;
        }
        WaterDiscription.SetActive(false);
        ForestDiscription.SetActive(true);
        GalaxyDiscription.SetActive(false);
        HellDiscription.SetActive(false);
    }

    public void ShowGalaxyDiscriptionFunction()
    {
            NextButton.interactable = true;
        WaterDiscription.SetActive(false);
        ForestDiscription.SetActive(false);
        GalaxyDiscription.SetActive(true);
        HellDiscription.SetActive(false);
    }

    /// <summary>
    /// Moves the highlight to the hell position and makes NextButton non-interactable, so the stage
    /// list cannot be opened from this description.
    /// </summary>
    public void ShowHellDiscriptionFunction()
    {
        ModeSelectedImage.GetComponent<RectTransform>().localPosition = new Vector2(-186, -110);
        NextButton.interactable = false;
        WaterDiscription.SetActive(false);
        ForestDiscription.SetActive(false);
        GalaxyDiscription.SetActive(false);
        HellDiscription.SetActive(true);
    }
    /// <summary>
    /// Clears the menu views, waits one frame, shows the loading panel and starts an async load of
    /// build index 2. The ad calls that follow run in the same frame that the load begins.
    /// </summary>
    public IEnumerator LoadGame()
    {
        AdmobAds.Ads.RemoveAllBanners();
        AdmobAds.Ads.ShowTopCentreBanner();
        WaterSection.SetActive(false);
        OffRoad.SetActive(false);
        Galaxy.SetActive(false);
        Lava.SetActive(false);
        TopPatti.SetActive(false);
        WorldSelectinoPanel.SetActive(false);
        yield return new WaitForSeconds(0);
        print("Stage -> " + CheckStage% 2);
        LoadingPanel.SetActive(true);
        Application.LoadLevelAsync(2);
        AdmobAds.Ads.ShowInterstitial();
        AdmobAds.Ads.RemoveAllBanners();
        AdmobAds.Ads.RemoveTopCentreBanner();
    }

    /// <summary>
    /// Turning the tips object off and on makes Unity call OnDisable and OnEnable on its components
    /// each time a tip is chosen.
    /// </summary>
    public void ShowTips()
    {
        // The upper bound is exclusive, so Tip ranges over 0..4.
        int Tip = UnityEngine.Random.Range(0, 5);
        TipsText.gameObject.SetActive(false);
        TipsText.gameObject.SetActive(true);

        if (Tip == 0)
        {
            TipsText.text = "Most of the time when View gets far away, then you need to increase your Speed";
        }
        else if (Tip == 1)
        {
            TipsText.text = "Drive slow and carefully when view is close to the bike";
        }
        else if (Tip == 2)
        {
            TipsText.text = "When you are in air then try to land on both wheels or on the back wheel of your bike";
        }
        else if (Tip == 3)
        {
            TipsText.text = "If there is no obstacle in the way, then you need to increase your Speed";
        }
        else if (Tip == 4)
        {
            TipsText.text = "Avoid Falling on front wheel from air";
        }
        else if (Tip == 5)
        {
            TipsText.text = "Most of the time when View gets far away, then you need to increase your Speed";
        }
    }

    /// <summary>
    /// Stage buttons pass their stage number. It is kept in the static CheckStage and also saved as
    /// a string under "Level" before the scene load starts.
    /// </summary>
    public void SelectStage(int i)
    {
            CheckStage = i;
            PlayerPrefs.SetString("Level", CheckStage.ToString());
            StartCoroutine(LoadGame());
    }

    /// <summary>
    /// Needs a total of at least 25 stars: at 24 nothing happens, and at 25 the forest is saved as
    /// unlocked, selected as world 2 and its description shown.
    /// </summary>
    public void UnlockForestMode()
    {
        if (PlayerPrefs.GetInt("TStar") < 25)
        {
            
        }
        else
        {
            PlayerPrefs.SetInt("ForestUnlock", 1);
            ForestButton.SetActive(false);
            CheckWold = 2;
            NextButton.interactable = true;
            WaterDiscription.SetActive(false);
            ForestDiscription.SetActive(true);
            GalaxyDiscription.SetActive(false);
            HellDiscription.SetActive(false);
        }
    }

    /// <summary>
    /// With no network the NetCheckingPanel opens. When Unity Ads is ready, the rewarded video is
    /// shown and 50 coins are added right after Show returns. Otherwise CustomAdOrHayezapFromRemote
    /// picks the fallback: 0 adds 5 coins with the unlock panel, 1 adds 50 if CheckHeyzapAvailable
    /// is true after the video call, 2 opens VideoNiHaghi.
    /// </summary>
    public void FreeCoins_With_Video()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show("rewardedVideo");
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 50);
                TotalCoins.text = string.Empty + PlayerPrefs.GetInt("Coins");
            }
            else
            {
                if (CustomAdOrHayezapFromRemote == 0)
                {
                    UnlockAllBikesPanel.SetActive(true);
                    PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 5);
                    TotalCoins.text = string.Empty + PlayerPrefs.GetInt("Coins");
                }
                if (CustomAdOrHayezapFromRemote == 1)
                {
                    AdmobAds.Ads.Heyzap_Video();
                    if(AdmobAds.CheckHeyzapAvailable==true)
                    {
                        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 50);
                        TotalCoins.text = string.Empty + PlayerPrefs.GetInt("Coins");
                    }
                }
                else if(CustomAdOrHayezapFromRemote==2)
                {
                    VideoNiHaghi.SetActive(true);
                }
            }
        }
        else
        {
            NetCheckingPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Closes both panels that FreeCoins_With_Video can open when no ad plays.
    /// </summary>
    public void HideNetErrorPanel()
    {
        VideoNiHaghi.SetActive(false);
        NetCheckingPanel.SetActive(false);
    }

    /// <summary>
    /// Selects the fallback in FreeCoins_With_Video: 0, 1 or 2. Other values show nothing.
    /// </summary>
    public int CustomAdOrHayezapFromRemote = 0;
    /// <summary>
    /// An argument of 1 opens a store listing before closing the panel, and 0 only closes it. Other
    /// values leave the panel open.
    /// </summary>
    public void HideCostomAd(int i)
    {
        if(i==1)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.obvorio.gunshooter2019.sniper.modernsniper.shootinggun.commandogames");
            UnlockAllBikesPanel.SetActive(false);
        }
        if (i == 0)
        {
            UnlockAllBikesPanel.SetActive(false);
        }

    }

    /// <summary>
    /// Bike number from 1 to 4, set by CustomizeBike and read by ShowBikesData. It is static so it
    /// keeps its value when the scene reloads.
    /// </summary>
    public static int CheckBike = 1;

    /// <summary>
    /// Rated is saved as 1 once the store page is opened, whether or not a rating is left. With no
    /// network nothing happens.
    /// </summary>
    public void RateUs()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.obvorio.masterbikegames.trickybike.legend.motorcycleracer.bikerider3d.free.apps");
            PlayerPrefs.SetInt("Rated", 1);
        }
    }

    /// <summary>
    /// Start logs this value, and no other method here reads it.
    /// </summary>
    public static int ShowCounterUnlockBikesPanel = 1;
    /// <summary>
    /// Holds Start's 0 to 10 draw that decides whether bike selection opens on launch.
    /// </summary>
    private int ShowIARandomly;
}
