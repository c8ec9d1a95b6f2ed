/*
 * Runs whole stages of the bike game through the shared test host and checks what a player would
 * see. The areas covered are the stage, world and bike shown, riding speed and distance, finishing
 * with stars, coins and saved records, rating prompts, crashes with and without a checkpoint,
 * nitro, jumping, cameras, pausing, tutorial hints and moving props. Each test starts a stage,
 * triggers objects or calls GameManager buttons, lets time pass with Wait and then reads object
 * activity, PlayerPrefs, Time and the log. PlayerPrefs written in one Stage call carry into the
 * next Stage call in the same test, and the rating and replay tests depend on that.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests : GameTest
{
    /// <summary>
    /// Fires the named object's trigger as if something with the given tag touched it, then steps
    /// once so the reaction is in place before the caller's next assertion.
    /// </summary>
    static void Touch(string name, string tag)
    {
        Host.Touch(Object(name), tag);
        Host.Step();
    }

    [Fact]
    public void Job15_StageStartFollowsTheChosenStageWorldAndBike()
    {
        // With arguments 41, 3 and 2, the checks below expect Stages[40], Worlds[2] and Bike2 to
        // be shown, so the stage and world numbers count from one into their arrays.
        Stage(41, 3, 2);
        GameManager game = Find<GameManager>();
        Assert.True(Active("Bike2"));
        Assert.False(Active("Bike"));
        Assert.True(game.Stages[40].activeSelf);
        Assert.False(game.Stages[0].activeSelf);
        Assert.True(game.Worlds[2].activeSelf);
        Assert.False(game.Worlds[0].activeSelf);
        Assert.False(RenderSettings.fog);
        Assert.Equal(1100, game.Cam1.GetComponent<Camera>().far);
        // Stage 41 rides at 40, slower than the 60 that stage 1 uses in the nitro test.
        Assert.Equal(40, Motorcycle_Controller.ChangeSpeed);
        Assert.False(Active("FinishPointForEvenStages"));
        Assert.False(Active("Tutorial"));

        // These are set before Stage so the start panel reads them, and 31.5 shows with two
        // decimals as "31.50".
        PlayerPrefs.SetFloat("STime22", 31.5f);
        PlayerPrefs.SetInt("Coins", 230);
        Stage(22, 2);
        game = Find<GameManager>();
        Assert.True(RenderSettings.fog);
        Assert.Same(game.SkyGreen, RenderSettings.skybox);
        Assert.Equal(800, game.Cam1.GetComponent<Camera>().far);
        Assert.True(Active("FinishPointForEvenStages"));
        Assert.Equal(-25.5f, Object("Bike").transform.position.y);
        Assert.Equal("31.50", game.BestTime.text);
        Assert.Equal("230", game.TotalCoins.text);
    }

    [Fact]
    public void Job16_TheBikeRidesTowardTheFinish()
    {
        Stage(1);
        Slider slider = Find<FindDistance>().DistanceWalaSlider;
        float x = Object("Bike").transform.position.x;
        float left = slider.value;
        // The slider counts the distance left and starts at 600. One second at 60 units a second
        // moves the bike's x forward by 60 and takes the slider down by 60.
        Assert.Equal(600, slider.maxValue);
        Wait(1);
        Assert.InRange(Object("Bike").transform.position.x - x, 59.9f, 60.1f);
        Assert.InRange(left - slider.value, 59.9f, 60.1f);
        // PlayTime shows run seconds, and the 0.2 slack allows for a few extra frames inside Wait.
        Assert.InRange(float.Parse(Find<GameManager>().PlayTime.text), 1, 1.2f);
    }

    [Fact]
    public void Job17_FinishingAStageGivesStarsCoinsAndTheNextStage()
    {
        Stage(1);
        GameManager game = Find<GameManager>();
        // The ad panel and every tutorial hand start hidden, so their later states come from
        // finishing.
        Assert.False(Active("CustomAdPanel"));
        Assert.DoesNotContain(Find<Tutorial>().Hand, h => h.activeSelf);
        Touch("BodyTrigger", "Finish");
        Wait(9);
        // Finishing stage 1 unlocks stage 2 by writing L2 as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("L2"));
        Assert.True(Active("CompletePanel"));
        Assert.True(game.Star2.activeSelf);
        Assert.False(game.Star3.activeSelf);
        // A finish without tricks earns two stars and 70 coins. The stars are stored for this
        // stage in SStar1 and summed in TStar.
        Assert.Equal(2, PlayerPrefs.GetInt("SStar1"));
        Assert.Equal(2, PlayerPrefs.GetInt("TStar"));
        Assert.True(PlayerPrefs.GetFloat("STime1") > 0);
        Assert.Equal(70, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("Coins               70", game.CoinsText.text);
        Assert.True(Active("CustomAdPanel"));
        game.HideCostomAd(0);
        Assert.False(Active("CustomAdPanel"));

        // Next loads scene 1, the same scene MainMenu loads. There the water section is open and
        // the first lock is off.
        game.Next();
        Wait(0.1f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Active("WaterSection"));
        Assert.False(Active("OffRoad") || Active("Next1"));
        Assert.False(Find<MenuManager>().Lock[0].activeSelf);
    }

    [Fact]
    public void Job17_EvenStagesAskForARatingFirst()
    {
        Stage(2);
        GameManager game = Find<GameManager>();
        Touch("BodyTrigger", "Finish");
        Wait(5);
        // An even stage shows RateUsPanel before CompletePanel, and L3 is already unlocked at that
        // point.
        Assert.True(Active("RateUsPanel"));
        Assert.False(Active("CompletePanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("L3"));
        // RateLater closes the prompt. The complete panel then follows within six seconds, with
        // the same two stars and 70 coins an odd stage gives.
        game.RateLater();
        Assert.False(Active("RateUsPanel"));
        Wait(6);
        Assert.True(Active("CompletePanel"));
        Assert.Equal(2, PlayerPrefs.GetInt("SStar2"));
        // The time on the prompt is not run time.
        Assert.InRange(PlayerPrefs.GetFloat("STime2"), 0.01f, 0.5f);
        Assert.Equal(70, PlayerPrefs.GetInt("Coins"));

        game.MainMenu();
        Wait(0.1f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Active("MenuPanel"));
    }

    [Fact]
    public void Job17_TheRatingPromptOfflineAndOnline()
    {
        Stage(20);
        Touch("BodyTrigger", "Finish");
        Wait(1.1f);
        // Finishing stage 20 writes the water achievement to the log within 1.1 s.
        Assert.Contains("achievement ACHIEVEMENT_ID_WATER", Log.ToString());
        // With no network, RateUs shows NetNot_Heghaa instead of RateUsPanel and leaves Rated at
        // 0, and the complete panel still arrives.
        Application.internetReachability = NetworkReachability.NotReachable;
        Find<GameManager>().RateUs();
        Assert.True(Active("NetNot_Heghaa"));
        Assert.False(Active("RateUsPanel"));
        Find<GameManager>().HideNetErrorPanel();
        Assert.False(Active("NetNot_Heghaa"));
        Wait(6);
        Assert.True(Active("CompletePanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("Rated"));

        // Rated is still 0 here, so stage 4 prompts again. Online, RateUs sets Rated to 1 and logs
        // an OpenURL call to the store page.
        Stage(4);
        Touch("BodyTrigger", "Finish");
        Wait(1.1f);
        Find<GameManager>().RateUs();
        Assert.Equal(1, PlayerPrefs.GetInt("Rated"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Log.ToString());

        // With Rated at 1, even stage 6 skips the prompt and reaches CompletePanel within five
        // seconds.
        Stage(6);
        Touch("BodyTrigger", "Finish");
        Wait(5);
        Assert.False(Active("RateUsPanel"));
        Assert.True(Active("CompletePanel"));
    }

    [Fact]
    public void Job18_ACrashWithoutACheckpointFailsAndStopsTime()
    {
        Stage(1);
        GameManager game = Find<GameManager>();
        // Riding for one second first gives the fail panel a distance to report.
        Wait(1);
        Touch("BodyTrigger", "Ground");
        Wait(1.1f);
        // With no checkpoint touched, the crash goes straight to FailPanel.
        Assert.False(Active("SaveMePanel"));
        Assert.True(Active("FailPanel"));
        Wait(6);
        // The time scale is 0 by now, and Time.time standing still across another second shows
        // that game time is frozen.
        Assert.Equal(0, Time.timeScale);
        // The bike rode about 2.1 s at 60 units a second of the 600 to the finish.
        float percent = float.Parse(Regex.Match(game.PercentText.text, @"Distance +([\d.]+) %").Groups[1].Value);
        Assert.InRange(percent, 20, 22);
        float now = Time.time;
        Wait(1);
        Assert.Equal(now, Time.time);
    }

    [Fact]
    public void Job18_AfterACheckpointTheSaveMeBarDrainsToTheFailPanel()
    {
        Stage(1);
        // Touching the checkpoint first makes the crash offer SaveMePanel instead of FailPanel.
        Touch("Checkpoint", "Player");
        Touch("BodyTrigger", "Ground");
        Wait(1.1f);
        Assert.True(Active("SaveMePanel"));
        Assert.False(Active("FailPanel"));
        // The panel is still up 7.1 s after the crash and gone by 8.1 s, so the bar runs out
        // between those times and hands over to FailPanel.
        Wait(6);
        Assert.True(Active("SaveMePanel"));
        Wait(1);
        Assert.False(Active("SaveMePanel"));
        Assert.True(Active("FailPanel"));

        Stage(1);
        Touch("Checkpoint", "Player");
        Touch("BodyTrigger", "Ground");
        Wait(1.1f);
        // HideSaveMe skips the wait and gives the same fail result at once.
        Find<GameManager>().HideSaveMe();
        Assert.False(Active("SaveMePanel"));
        Assert.True(Active("FailPanel"));
    }

    [Fact]
    public void Job19_ARetryPutsTheBikeAtTheCheckpointOnce()
    {
        Stage(1);
        Touch("Checkpoint", "Player");
        Touch("BodyTrigger", "Ground");
        Wait(1.1f);
        // Offline, RestartCheckPoint shows NetNotText and leaves SaveMePanel open, and the later
        // online call still works, so the retry is not spent.
        Application.internetReachability = NetworkReachability.NotReachable;
        Find<GameManager>().RestartCheckPoint(2);
        Assert.True(Active("NetNotText"));
        Assert.True(Active("SaveMePanel"));

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Find<GameManager>().RestartCheckPoint(2);
        // One host step lets the restart move the bike before its position is read. The bike lands
        // at x 300 and CheckCheckPoint drops to 0.
        Host.Step();
        Assert.Equal(300, Object("Bike").transform.position.x);
        Assert.Equal(0, Motorcycle_Controller.CheckCheckPoint);
        Assert.False(Active("SaveMePanel"));
        // The timer goes on from the run time at the crash.
        Wait(1);
        // About 1 s shows here, so the 1.1 s spent on SaveMePanel before the retry is not counted.
        Assert.InRange(float.Parse(Find<GameManager>().PlayTime.text), 1, 1.2f);

        // The one retry is used up: the next crash goes straight to the fail panel.
        Touch("BodyTrigger", "Ground");
        Wait(1.1f);
        Assert.False(Active("SaveMePanel"));
        Assert.True(Active("FailPanel"));
    }

    [Fact]
    public void Job20_NitroBurstsAndRidesThirtyFasterWhileTheBarDrains()
    {
        Stage(1);
        GameManager game = Find<GameManager>();
        game.BoostUpSpeed();
        Assert.True(game.Nitro.activeSelf);
        // The burst sets ChangeSpeed to 10060, which is 10000 above the normal 60. By 0.6 s it
        // settles at 90, thirty above normal.
        Assert.Equal(10060, Motorcycle_Controller.ChangeSpeed);
        Wait(0.6f);
        Assert.Equal(90, Motorcycle_Controller.ChangeSpeed);
        Transform bike = Object("Bike").transform;
        // The burst is a moment's lift, not a leap past the finish.
        Assert.InRange(bike.position.x, 40, 60);
        float x = bike.position.x;
        float fill = game.NitroImage.fillAmount;
        Wait(0.2f);
        Assert.True(game.NitroImage.fillAmount < fill);
        // At 90 to 105 units a second, 0.2 s covers 18 to 21 units, and the bar drains meanwhile.
        Assert.InRange(bike.position.x - x, 0.2f * 90, 0.2f * 105);
        // Letting go restores 60, hides the flame and lets the bar refill. After that, 0.2 s at 60
        // covers about 12 units.
        game.NormalSpeed();
        Assert.Equal(60, Motorcycle_Controller.ChangeSpeed);
        Assert.False(game.Nitro.activeSelf);
        fill = game.NitroImage.fillAmount;
        Wait(0.5f);
        Assert.True(game.NitroImage.fillAmount > fill);
        x = bike.position.x;
        Wait(0.2f);
        Assert.InRange(bike.position.x - x, 0.2f * 59, 0.2f * 61);

        // The bar running empty ends the nitro on all four bikes, as letting go does.
        game.BoostUpSpeed();
        // Six seconds of boost empties the bar. That turns off Nitro through Nitro4 and restores
        // 60 without a NormalSpeed call, and the later NormalSpeed changes nothing.
        Wait(6);
        Assert.DoesNotContain(new[] { game.Nitro, game.Nitro2, game.Nitro3, game.Nitro4 }, n => n.activeSelf);
        Assert.Equal(60, Motorcycle_Controller.ChangeSpeed);
        game.NormalSpeed();
        Assert.Equal(60, Motorcycle_Controller.ChangeSpeed);
    }

    [Fact]
    public void Job21_JumpCameraPauseAndStartPanel()
    {
        Stage(1);
        GameManager game = Find<GameManager>();
        // Space is held before JumpMe is called, and 0.3 s later the bike is expected between 0.85
        // and 0.95 high.
        Input.Press(KeyCode.Space);
        Wait(0.1f);
        game.JumpMe();
        Wait(0.3f);
        Assert.InRange(Object("Bike").transform.position.y, 0.85f, 0.95f);
        // ChangeCameraPlease toggles between Cam1 and Cam2, so two calls return to Cam1.
        game.ChangeCameraPlease();
        Assert.True(game.Cam2.activeSelf);
        Assert.False(game.Cam1.activeSelf);
        game.ChangeCameraPlease();
        Assert.True(game.Cam1.activeSelf);

        // Pausing shows PausePanel, sets the time scale to 0 and enables MainCamera's camera.
        // ResumeGame undoes all three.
        game.PauseGame();
        Wait(0.6f);
        Assert.True(Active("PausePanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(game.MainCamera.GetComponent<Camera>().enabled);
        game.ResumeGame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("PausePanel"));
        Assert.False(game.MainCamera.GetComponent<Camera>().enabled);

        // GamePnale is hidden first so the test can see StartPanelOk turn it on while hiding
        // StartPanel.
        game.GamePnale.SetActive(false);
        game.StartPanelOk();
        Assert.False(Active("StartPanel"));
        Assert.True(Active("GamePnale"));
    }

    [Fact]
    public void Job22_AFullTurnIsATrickAndEarnsTheThirdStar()
    {
        Stage(1);
        // A 350 degree turn scores nothing. The next 10 degrees complete 360 and score one trick,
        // and a full turn the other way scores a second, so direction does not matter.
        Host.Turn(Object("Bike"), 350);
        Assert.Equal(0, Motorcycle_Controller.score);
        Host.Turn(Object("Bike"), 10);
        Assert.Equal(1, Motorcycle_Controller.score);
        Host.Turn(Object("Bike"), -360);
        Assert.Equal(2, Motorcycle_Controller.score);
        // With tricks, the finish gives the third star and 85 coins, 15 more than the two-star
        // finish in the stage 1 test.
        Touch("BodyTrigger", "Finish");
        Wait(9);
        Assert.True(Find<GameManager>().Star3.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("SStar1"));
        Assert.Equal(85, PlayerPrefs.GetInt("Coins"));
        float best = PlayerPrefs.GetFloat("STime1");
        // The stored best time matches the shown run time to two decimals.
        Assert.Equal(float.Parse(Find<GameManager>().PlayTime.text), best, 2);

        // A slower replay with the same stars keeps the stars, the total and the best time.
        Stage(1);
        Host.Turn(Object("Bike"), 360);
        Wait(1);
        Touch("BodyTrigger", "Finish");
        Wait(9);
        Assert.Equal(3, PlayerPrefs.GetInt("SStar1"));
        Assert.Equal(3, PlayerPrefs.GetInt("TStar"));
        Assert.Equal(best, PlayerPrefs.GetFloat("STime1"));
    }

    [Fact]
    public void Job23_TutorialHintsStopTime()
    {
        // Stage 61 in world 3 runs the tutorial with exactly one world active and the first hand
        // and panel showing.
        Stage(61, 3);
        Assert.Single(Find<GameManager>().Worlds, w => w.activeSelf);
        Tutorial tutorial = Find<Tutorial>();
        Assert.True(Active("TutorialPanel"));
        Assert.True(tutorial.Hand[0].activeSelf);
        Assert.True(tutorial.TutorialPanels[0].activeSelf);
        // The nitro hint switches to panel 1 and hand 1 and slows time to 0.1.
        Touch("Tutorial", "NitroTut");
        Assert.True(tutorial.TutorialPanels[1].activeSelf);
        Assert.True(tutorial.Hand[1].activeSelf);
        Assert.False(tutorial.Hand[0].activeSelf);
        Assert.Equal(0.1f, Time.timeScale);
        // Closing the hint during the slow-down leaves it up. After 1.1 s time stops at 0, and
        // only then does closing hide the hint and restore a time scale of 1.
        tutorial.HideTutorialPanels();
        Assert.True(tutorial.TutorialPanels[1].activeSelf);
        Wait(1.1f);
        Assert.Equal(0, Time.timeScale);
        tutorial.HideTutorialPanels();
        Assert.Equal(1, Time.timeScale);
        Assert.False(tutorial.TutorialPanels[1].activeSelf);

        Touch("Tutorial", "LeftRightTut");
        Assert.True(tutorial.Hand[3].activeSelf && tutorial.Hand[4].activeSelf);
        // The left-right hint shows hands 3 and 4, and BreakPressed hides every hand.
        tutorial.BreakPressed();
        Assert.DoesNotContain(tutorial.Hand, h => h.activeSelf);
        Wait(1.1f);
        tutorial.HideTutorialPanels();
        Touch("BodyTrigger", "Finish");
        Wait(1.1f);
        // Finishing the tutorial stage writes the tutorial achievement to the log.
        Assert.Contains("achievement ACHIEVEMENT_ID_TUTORIAL", Log.ToString());
    }

    [Fact]
    public void Job24_StagePropsReactAndMove()
    {
        Stage(1);
        Assert.False(Active("FireParticles"));
        // The player touching Finish lights FireParticles. TriggerKeNicheLao's animator stays off
        // until the player enters its trigger.
        Touch("Finish", "Player");
        Assert.True(Active("FireParticles"));
        Animator animator = Object("TriggerKeNicheLao").GetComponent<Animator>();
        Assert.False(animator.enabled);
        Touch("TriggerKeNicheLao", "Player");
        Assert.True(animator.enabled);
        Rigidbody body = Object("OnRigidBody").GetComponent<Rigidbody>();
        // OnRigidBody keeps gravity off for 0.9 s after the ground touch, and by 1.1 s gravity is
        // on and the body is not kinematic.
        Touch("OnRigidBody", "Ground");
        Wait(0.9f);
        Assert.False(body.useGravity);
        Wait(0.2f);
        Assert.True(body.useGravity);
        Assert.False(body.isKinematic);

        RectTransform pulse = Object("Popings").GetComponent<RectTransform>();
        float scale = pulse.localScale.x;
        float angle = Object("Rotation").transform.eulerAngles.z;
        Wait(0.2f);
        // Popings pulses its scale, so the scale differs after 0.2 s.
        Assert.NotEqual(scale, pulse.localScale.x);
        // 90 degrees a second each frame, and a little more every 0.1 s.
        Assert.InRange(Object("Rotation").transform.eulerAngles.z - angle, 18, 22);
        // MoveTextureOffset scrolls its main texture in x at 0.5 per second of game time, and
        // OffsetMotion's offset moves twice as far in y as in x.
        Vector2 offset = Object("MoveTextureOffset").GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
        Assert.Equal(Time.time * 0.5f, offset.x, 3);
        offset = Object("OffsetMotion").GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
        Assert.Equal(2 * offset.x, offset.y, 3);
    }

    [Fact]
    public void Job24_ThePlankTurnsDownAndStops()
    {
        Stage(1);
        Transform plank = Object("Phatta").transform;
        // Rotation is read as a quaternion, with z above 0.45 at the start. After the trigger, z
        // falls to between 0.1 and 0.4 by 20 s and to exactly 0 by 40 s, with x then settled
        // between -0.72 and -0.71.
        Assert.True(plank.rotation.z > 0.45f);
        Touch("TriggerRotatePhatta", "Player");
        Wait(20);
        Assert.InRange(plank.rotation.z, 0.1f, 0.4f);
        Wait(20);
        Assert.Equal(0, plank.rotation.z);
        Assert.InRange(plank.rotation.x, -0.72f, -0.71f);
    }
}
