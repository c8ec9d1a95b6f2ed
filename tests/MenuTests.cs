using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Job03_MenuStartShowsTheSavedProgress()
    {
        // On a fresh prefs file the welcome panel shows and the quality level starts at 5, the
        // High setting.
        Launch(1);
        Assert.True(Active("WelcomePanel"));
        Assert.True(Active("MenuPanel"));
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        // These keys are read on the next launch: Coins and TStar feed the totals, L3 clears
        // Lock[1], STime2 and SStar2 hold stage 2's best time and stars, and CQ 2 selects Low
        // quality.
        PlayerPrefs.SetInt("Coins", 120);
        PlayerPrefs.SetInt("TStar", 7);
        PlayerPrefs.SetInt("L3", 1);
        PlayerPrefs.SetFloat("STime2", 43.567f);
        PlayerPrefs.SetInt("SStar2", 2);
        PlayerPrefs.SetInt("CQ", 2);

        Launch(1);
        MenuManager menu = Find<MenuManager>();
        Assert.False(Active("WelcomePanel"));
        Assert.Equal("120", menu.TotalCoins.text);
        Assert.Equal("7", menu.TotalStars.text);
        Assert.True(menu.Lock[0].activeSelf);
        Assert.False(menu.Lock[1].activeSelf);
        // The best time is shown with two decimals, so 43.567 rounds to 43.57.
        Assert.Equal("43.57", menu.BestTime[1].text);
        // Each stage has three star slots, stage n starting at slot 3 × (n − 1); stage 2 owns
        // slots 3 to 5, and SStar2 = 2 lights the first two of them.
        Assert.Equal(new[] { true, true, false }, menu.Stars.Skip(3).Take(3).Select(s => s.activeSelf));
        // CQ counts steps down from High: 0 is High at level 5, 1 is Medium at level 3 (as Job07
        // shows) and 2 is Low at level 0.
        Assert.Equal("Low", menu.QualityText.text);
        Assert.Equal(0, QualitySettings.GetQualityLevel());

        // Next from a stage of the second world comes back to that world's stage list.
        menu.ShowOffroadSection();
        menu.SelectStage(22);
        Wait(0.1f);
        Find<GameManager>().Next();
        Wait(0.1f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Active("OffRoad"));
        Assert.False(Active("MenuPanel"));
    }

    [Fact]
    public void Job03_EachStageLightsOnlyItsOwnStarSlots()
    {
        Launch(1);
        // SStar1 = 4 is more than a stage's three slots, yet only slots 0 to 2 light, so the count
        // does not spill into stage 2. SStar20 = 0 leaves stage 20's slots 57 to 59 dark, and
        // stage 21 lights the first three slots of Stars2, whose 60 slots hold the next 20 stages.
        PlayerPrefs.SetInt("SStar1", 4);
        PlayerPrefs.SetInt("SStar20", 0);
        PlayerPrefs.SetInt("SStar21", 3);
        Launch(1);
        MenuManager menu = Find<MenuManager>();
        Assert.Equal(new[] { 0, 1, 2 }, Enumerable.Range(0, 60).Where(i => menu.Stars[i].activeSelf));
        Assert.Equal(new[] { 0, 1, 2 }, Enumerable.Range(0, 60).Where(i => menu.Stars2[i].activeSelf));
        Assert.DoesNotContain(menu.Stars3, s => s.activeSelf);
    }

    [Fact]
    public void Job04_WorldAndStageChoice()
    {
        Launch(1);
        MenuManager menu = Find<MenuManager>();
        menu.GoToWorldSelection();
        Assert.True(Active("WorldSelectinoPanel"));
        Assert.False(Active("MenuPanel"));
        menu.ShowOffroadSection();
        // Choosing the off-road world sets the static CheckWold to 2, saves it as the string "2"
        // under World, and moves the selection marker to x = -186.
        Assert.Equal(2, MenuManager.CheckWold);
        Assert.Equal("2", PlayerPrefs.GetString("World"));
        Assert.Equal(-186, Object("ModeSelectedImage").GetComponent<RectTransform>().localPosition.x);
        menu.ShowForestDiscriptionFunction();
        Assert.True(Active("ForestDiscription"));
        Assert.False(Active("WaterDiscription"));
        menu.ShowStagesCorraspondingToTheMode();
        Assert.True(Active("OffRoad"));
        Assert.False(Active("WorldSelectinoPanel"));
        menu.BackToWorldSelection();
        Assert.False(Active("OffRoad"));
        Assert.True(Active("WorldSelectinoPanel"));
        menu.ShowHellDiscriptionFunction();
        Assert.True(Active("HellDiscription"));
        // The hell description turns the Next button off and the galaxy description turns it back
        // on.
        Assert.False(menu.NextButton.interactable);
        menu.ShowGalaxyDiscriptionFunction();
        Assert.True(menu.NextButton.interactable);
        menu.ShowWaterDiscriptionFunction();
        Assert.True(Active("WaterDiscription"));
        menu.ShowGalaxySection();
        Assert.Equal(3, MenuManager.CheckWold);
        menu.ShowLava();
        Assert.Equal(4, MenuManager.CheckWold);
        Assert.True(Active("Lava"));
        menu.BackToMenu();
        Assert.True(Active("MenuPanel"));

        menu.ShowWaterSection();
        // SelectStage saves the stage as a string, so the Level key has to be read with GetString;
        // after a short wait scene 2 is loaded with that stage.
        menu.SelectStage(61);
        Assert.Equal("61", PlayerPrefs.GetString("Level"));
        Wait(0.1f);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(61, MenuManager.CheckStage);
        Assert.True(Active("Tutorial"));
    }

    [Fact]
    public void Job05_TheForestUnlocksFrom25Stars()
    {
        Launch(1);
        // At 24 stars, one short of the 25 needed, the forest button stays and ForestUnlock stays
        // 0. At 25 the button hides and the off-road world, 2, is chosen, and after a relaunch it
        // is still hidden, so the unlock is saved.
        PlayerPrefs.SetInt("TStar", 24);
        Find<MenuManager>().UnlockForestMode();
        Assert.True(Active("ForestButton"));
        Assert.Equal(0, PlayerPrefs.GetInt("ForestUnlock"));
        PlayerPrefs.SetInt("TStar", 25);
        Find<MenuManager>().UnlockForestMode();
        Assert.False(Active("ForestButton"));
        Assert.Equal(2, MenuManager.CheckWold);
        Launch(1);
        Assert.False(Active("ForestButton"));
    }

    [Fact]
    public void Job06_ABoughtBikeStaysBought()
    {
        Launch(1);
        // Worked prices: 2500 − 1000 for the dirt bike leaves 1500, below the yellow bike's 2000,
        // so the second purchase shows NotEnoughMoney and Unlock3, the yellow bike's key, stays 0.
        PlayerPrefs.SetInt("Coins", 2500);
        MenuManager menu = Find<MenuManager>();
        menu.BikesDataFunction();
        Assert.True(Active("BikeSelectionData"));
        Assert.True(Active("TrialBike"));
        menu.ShowDirtBike();
        Assert.True(Active("UnlockButton"));
        Assert.Equal("1000", menu.UnlockPriceText.text);
        menu.UnlockBikePlease();
        Assert.Equal(1500, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("1500", menu.TotalCoins.text);
        Assert.False(Active("UnlockButton"));
        menu.ShowRedBike();
        Assert.Equal("4000", menu.UnlockPriceText.text);
        menu.ShowYellowBike();
        Assert.Equal("2000", menu.UnlockPriceText.text);
        menu.UnlockBikePlease();
        Assert.True(Active("NotEnoughMoney"));
        Assert.Equal(0, PlayerPrefs.GetInt("Unlock3"));
        menu.HideNotEnoughMoneyPanel();
        Assert.False(Active("NotEnoughMoney"));

        // After the menu scene is reloaded, the dirt bike is still unlocked from prefs and the
        // balance is still 1500.
        Application.Load(1);
        Find<MenuManager>().ShowDirtBike();
        Assert.False(Active("UnlockButton"));
        Assert.Equal(1500, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void Job06_TheChosenBikeIsRiddenAndThePremiumBikeUnlocksTheMan()
    {
        Launch(1);
        MenuManager menu = Find<MenuManager>();
        menu.BikesDataFunction();
        menu.ShowYellowBike();
        // CustomizeBike takes the bike on show, the yellow one, as the ride, giving CheckBike 3;
        // the man's lock image stays on until Unlock3 is 1.
        menu.CustomizeBike();
        Assert.Equal(3, MenuManager.CheckBike);
        menu.CustomizeMan();
        Assert.True(Active("ManCanvas"));
        Assert.True(Active("ManLockImage"));
        // The not-enough-money panel hides the man canvas while it is open, and hiding the panel
        // brings the canvas back.
        menu.ShowNotEnoughMoneyPanel();
        Assert.False(Active("ManCanvas"));
        menu.HideNotEnoughMoneyPanel();
        Assert.True(Active("ManCanvas"));
        PlayerPrefs.SetInt("Unlock3", 1);
        menu.CustomizeMan();
        Assert.False(Active("ManLockImage"));

        // In the stage scene the object for the chosen bike, Bike3, is on and the default Bike is
        // off.
        menu.SelectStage(1);
        Wait(0.1f);
        Assert.True(Active("Bike3"));
        Assert.False(Active("Bike"));
    }

    [Fact]
    public void Job07_Settings()
    {
        Launch(1);
        MenuManager menu = Find<MenuManager>();
        Assert.Equal("High", menu.QualityText.text);
        // At High, HigherQuality does nothing and no loading panel opens. LowerQuality saves CQ 1
        // at once, but the text and level, Medium and 3, change only after about half a second,
        // and the panel closes within another second.
        menu.HigherQuality();
        Assert.False(Active("ChangingGraphicsLoadingPanel"));
        menu.LowerQuality();
        Assert.True(Active("ChangingGraphicsLoadingPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("CQ"));
        Wait(0.6f);
        Assert.Equal("Medium", menu.QualityText.text);
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Wait(1);
        Assert.False(Active("ChangingGraphicsLoadingPanel"));
        menu.HigherQuality();
        Wait(0.6f);
        Assert.Equal("High", menu.QualityText.text);
        Assert.Equal(5, QualitySettings.GetQualityLevel());

        // The slider's value is saved under AS and copied to the menu sound's volume, both 0.5.
        menu.AudioSlider.value = 0.5f;
        menu.ChangeAudioValue();
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("AS"));
        Assert.Equal(0.5f, menu.MenuSound.volume);

        // The test waits a frame after the Escape press before it looks for the exit panel.
        Input.Press(KeyCode.Escape);
        Wait(0.02f);
        Assert.True(Active("ExitPermissionPanel"));
        menu.ExitGame();
        Assert.True(Application.QuitRequested);
    }

    [Fact]
    public void Job08_FreeCoins()
    {
        Launch(1);
        MenuManager menu = Find<MenuManager>();
        // With an ad ready, the rewarded video placement is shown and 50 coins are added. With
        // none ready, before the remote switch is set, a custom ad panel opens and adds 5 (50 to
        // 55); closing it with 1 opens the store page.
        Advertisement.Available = true;
        menu.FreeCoins_With_Video();
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.Contains("Unity Ads: shows rewardedVideo", Log.ToString());

        Advertisement.Available = false;
        menu.FreeCoins_With_Video();
        Assert.True(Active("UnlockAllBikesPanel"));
        Assert.Equal(55, PlayerPrefs.GetInt("Coins"));
        menu.HideCostomAd(1);
        Assert.False(Active("UnlockAllBikesPanel"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Log.ToString());
        // Remote value 1 adds no coins, so the balance stays 55, and value 2 opens the
        // VideoNiHaghi panel instead.
        menu.CustomAdOrHayezapFromRemote = 1;
        menu.FreeCoins_With_Video();
        Assert.Equal(55, PlayerPrefs.GetInt("Coins"));
        menu.CustomAdOrHayezapFromRemote = 2;
        menu.FreeCoins_With_Video();
        Assert.True(Active("VideoNiHaghi"));
        menu.HideNetErrorPanel();
        Assert.False(Active("VideoNiHaghi"));

        // Offline, the net check panel opens and no coins are added.
        Application.internetReachability = NetworkReachability.NotReachable;
        menu.FreeCoins_With_Video();
        Assert.True(Active("NetCheckingPanel"));
        Assert.Equal(55, PlayerPrefs.GetInt("Coins"));
        menu.HideNetErrorPanel();
        Assert.False(Active("NetCheckingPanel"));
    }

    [Fact]
    public void Job09_MenuRateUsOnlyOnline()
    {
        Launch(1);
        // Rating needs a connection: offline, Rated stays 0 and nothing is opened; online, Rated
        // becomes 1 and the store page opens.
        Application.internetReachability = NetworkReachability.NotReachable;
        Find<MenuManager>().RateUs();
        Assert.Equal(0, PlayerPrefs.GetInt("Rated"));
        Assert.DoesNotContain("OpenURL", Log.ToString());
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Find<MenuManager>().RateUs();
        Assert.Equal(1, PlayerPrefs.GetInt("Rated"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Log.ToString());
    }

    [Fact]
    public void Job10_RemoteUnlocksAreWrittenOnce()
    {
        Launch(1);
        MenuManager menu = Find<MenuManager>();
        // The remote fields are acted on after a frame: UnlockLevelFromRemote 7 writes L7, and
        // UnlocBikeFromRemote 2 writes Unlock3, one above its value, leaving Unlock2 at 0.
        menu.UnlockLevelFromRemote = 7;
        menu.UnlocBikeFromRemote = 2;
        Wait(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("L7"));
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock3"));
        Assert.Equal(0, PlayerPrefs.GetInt("Unlock2"));
        // L7 is cleared and another frame passes, yet it stays 0, so a remote unlock is written
        // only once in a launch.
        PlayerPrefs.SetInt("L7", 0);
        Wait(0.02f);
        Assert.Equal(0, PlayerPrefs.GetInt("L7"));
    }

    [Fact]
    public void Job11_PlayGamesSignInAndAchievements()
    {
        Launch(1);
        MenuManager2 games = Find<MenuManager2>();
        // The player starts signed in: the sign-in button is hidden, the user name is the
        // machine's user name, and the welcome achievement is logged.
        Assert.False(Active("SignInButton"));
        Assert.Equal(Environment.UserName, games.UserName.text);
        Assert.Contains("achievement ACHIEVEMENT_ID_WELCOME", Log.ToString());
        // 1500 coins buys the 1000-coin dirt bike, which logs its achievement, and the helmet
        // purchase logs another one.
        PlayerPrefs.SetInt("Coins", 1500);
        Find<MenuManager>().ShowDirtBike();
        Find<MenuManager>().UnlockBikePlease();
        Assert.Contains("achievement ACHIEVEMENT_ID_DIRT_BIKE", Log.ToString());
        Find<ChangeBikerCloths>().BuyHelmet2();
        Assert.Contains("achievement ACHIEVEMENT_ID_PLACEHOLDER", Log.ToString());
        games.ShowAchievements();
        Assert.Contains("Play Games achievements: ACHIEVEMENT_ID_WELCOME", Log.ToString());

        // SignIn while signed in signs the player out; achievements and leaderboard then print
        // nothing, as the unchanged log length shows, and a second SignIn signs back in.
        games.SignIn();
        Assert.False(Social.localUser.authenticated);
        int printed = Log.ToString().Length;
        games.ShowAchievements();
        games.ShowLeaderBoard();
        Assert.Equal(printed, Log.ToString().Length);
        games.SignIn();
        Assert.True(Social.localUser.authenticated);
        games.ShowLeaderBoard();
        Assert.Contains("Play Games leaderboard", Log.ToString());
    }

    [Fact]
    public void Job12_MenuManager2Panels()
    {
        Launch(1);
        MenuManager2 menu = Find<MenuManager2>();
        Assert.False(Active("PrivacyPanel"));
        // HidePrivacyPanel(0) only closes the panel, while HidePrivacyPanel(1) also opens the
        // privacy page.
        menu.ShowPrivacyPanel();
        Assert.True(Active("PrivacyPanel"));
        menu.HidePrivacyPanel(0);
        Assert.False(Active("PrivacyPanel"));
        Assert.DoesNotContain("OpenURL", Log.ToString());
        menu.ShowPrivacyPanel();
        menu.HidePrivacyPanel(1);
        Assert.False(Active("PrivacyPanel"));
        Assert.Contains("OpenURL https://privacy.example/privacy-policy/", Log.ToString());
        // The Water and Env objects follow their off and on calls.
        menu.WaterOff();
        Assert.False(Active("Water"));
        menu.WaterOn();
        Assert.True(Active("Water"));
        menu.EnvOff();
        Assert.False(Active("Env"));
        menu.EnvOn();
        Assert.True(Active("Env"));
    }

    [Fact]
    public void Job13_Outfits()
    {
        Launch(1);
        // Each outfit's lock object has the same index as its prefs key: HW1 clears
        // HelmetWardiyanLock[1] and SW3 clears SadiyanWardiyanLock[3].
        PlayerPrefs.SetInt("HW1", 1);
        PlayerPrefs.SetInt("SW3", 1);
        Application.Load(1);
        ChangeBikerCloths shop = Find<ChangeBikerCloths>();
        Assert.Equal(new[] { true, false, true, true }, shop.HelmetWardiyanLock.Select(l => l.activeSelf));
        Assert.Equal(new[] { true, true, true, false }, shop.SadiyanWardiyanLock.Select(l => l.activeSelf));
        // BuyHelmet2 with no coins opens NotEnoughMoneyPanel; after 13 test top-ups it buys,
        // leaving 800, and writes HW0, so it owns index 0. BuySada3 then spends exactly those 800,
        // down to 0, and writes SW1 for index 1.
        shop.BuyHelmet2();
        Assert.True(Active("NotEnoughMoneyPanel"));
        shop.HideNotEnoughKo();
        for (int i = 0; i < 13; i++)
            shop.AddCoinsForTesting();
        shop.BuyHelmet2();
        Assert.Equal(800, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("HW0"));
        Assert.False(shop.HelmetWardiyanLock[0].activeSelf);
        shop.BuySada3();
        Assert.Equal("0", shop.TotaCoins.text);
        Assert.Equal(1, PlayerPrefs.GetInt("SW1"));
        Assert.False(shop.SadiyanWardiyanLock[1].activeSelf);
        Assert.False(Active("NotEnoughMoneyPanel"));
        shop.BuySada5();
        Assert.True(Active("NotEnoughMoneyPanel"));

        // Selecting an outfit puts its texture on the shared material as its main texture, the
        // very same object.
        shop.SelectWardi2();
        Assert.Same(shop.SWardi2, shop.SadiWadiMaterial.mainTexture);
        shop.HelmetSelectWardi4();
        Assert.Same(shop.Wardi4, shop.WardiWalaMaterial.mainTexture);
        // Choosing a rider or showing a panel turns on one object of a pair and turns off the
        // other.
        shop.SelectSadaBanda();
        Assert.True(Active("SadaBanda"));
        Assert.False(Active("HelmatWalaBanda"));
        shop.SelectHelmetWalaBanda();
        Assert.True(Active("HelmatWalaBanda"));
        shop.ShowSadaPanel();
        Assert.True(Active("SadeyBandeyKeKaprey"));
        Assert.False(Active("HelmetWaleKeKaprey"));
        shop.ShowHelmetWalaPanel();
        Assert.True(Active("HelmetWaleKeKaprey"));
        // SetCoinsToZero sets the saved balance to 0 even right after a top-up.
        shop.AddCoinsForTesting();
        shop.SetCoinsToZero();
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void Job14_ShareAndRate()
    {
        Launch(1);
        ShareAndRate share = Find<ShareAndRate>();
        // The test waits a frame before checking the logged share intent; RateUs opens the store's
        // market address.
        share.OnAndroidTextSharingClick();
        Wait(0.02f);
        Assert.Contains("startActivity android.content.Intent {android.intent.extra.INTENT: android.content.Intent {setAction: android.intent.action.SEND, setType: text/plain, android.intent.extra.SUBJECT: ", Log.ToString());
        Assert.Contains("android.intent.extra.TEXT: https://play.google.com/store/apps/details?id=", Log.ToString());
        Assert.Contains("}, android.intent.extra.TITLE: Share Via}", Log.ToString());
        share.RateUs();
        Assert.Contains("OpenURL market://details?id=", Log.ToString());

        // Offline, sharing opens the net check panel instead.
        Application.internetReachability = NetworkReachability.NotReachable;
        share.OnAndroidTextSharingClick();
        Assert.True(Active("NetCheckingPanel"));
    }
}
