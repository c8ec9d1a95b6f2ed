/*
 * Runs one race scene. Start reads the static MenuManager choices to pick the stage, world, bike,
 * camera range, fog and speed, and hides every panel. Update runs the timer and polls
 * BodyTrigger.CheckCompleteOrDie: a finish starts ShowComplete, which saves unlocks, stars, best
 * time and coins in PlayerPrefs, and a crash starts ShowSaveMe, which offers a checkpoint retry or
 * falls through to ShowFail. UI buttons call the public methods. Static fields such as StoreTime,
 * CheckTimeOfGameOver and the Checkpoint flags outlive a scene reload, which is how a checkpoint
 * retry resumes its time, and MainMenu and Next clear them before leaving. The end screens and the
 * pause screen then try ads in a fixed fallback order.
 */
using UnityEngine;
using System.Collections;
using static AdmobAds;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// Indexed by MenuManager.CheckStage - 1, so stage 1 uses Stages[0]. Start hides all of them
	/// and then shows one, except in the tutorial (stage 61), which shows none.
	/// </summary>
	public GameObject[] Stages;
	/// <summary>
	/// Indexed by MenuManager.CheckWold - 1. The tutorial instead picks Worlds[0] or Worlds[1] at
	/// random.
	/// </summary>
	public GameObject[] Worlds;
	/// <summary>
	/// The four nitro objects are always switched together, and only a running boost (BoostUpSpeed
	/// until FillNitro) shows them.
	/// </summary>
	public GameObject Nitro;
	public GameObject Nitro2;
	public GameObject Nitro3;
	public GameObject Nitro4;
	/// <summary>
	/// MenuManager.CheckBike, from 1 to 4, picks which of the four bikes is active. Jumping and the
	/// height placement in Start move all four, so the active one is covered whichever it is.
	/// </summary>
	public GameObject Bike;
	public GameObject Bike2;
	public GameObject Bike3;
	public GameObject Bike4;
	public Image NitroImage;
	/// <summary>
	/// 0 while the nitro is held and 1 otherwise. UseNitro drains and FillNitro refills on the
	/// matching value, and NormalSpeed checks it so the +30 speed is undone once.
	/// </summary>
	public static int CheckNitroCall=1;
	/// <summary>
	/// Static, so the camera choice survives scene loads, although Start always activates Cam1.
	/// </summary>
	public static int CheckCamera=1;
	/// <summary>
	/// 1 while Jumping runs, so a second jump is blocked until the last step.
	/// </summary>
	int CheckJump=0;
	/// <summary>
	/// Set to 1 when the run ends so that Update stops advancing the timer.
	/// </summary>
	int CheckRunOver=0;
	 
	public Material SkyGreen;	
	public Material SkyBrown;
	 
	public GameObject GamePnale;
	public GameObject PausePanel;
	public GameObject StartPanel;
	public GameObject FailPanel;
	public GameObject CompletePanel;
	public GameObject TutorialCompletePanel;
	public GameObject Stars;
	public GameObject SaveMePanel;
	public GameObject _50CoinsNot;
	public GameObject Cam1;
	public GameObject Cam2;
	public GameObject Cam3;
	public GameObject MainCamera;
	/// <summary>
	/// Static. During a run it holds the latest Time.time, and after the run ends it holds the run
	/// length in seconds. It outlives a scene reload, which lets a checkpoint retry continue the
	/// time.
	/// </summary>
	public static float StoreTime;

	/// <summary>
	/// Time.time when this scene started. Time.time counts from app start, so run lengths subtract
	/// this value.
	/// </summary>
	float LevelLoadTime=0;
	public Text EndTime;
	public Text LastTime;
	public Text BestTime;
	public Text PlayTime;
	/// <summary>
	/// Static loop counter shared by Start and both completion coroutines; each use starts it at 1.
	/// </summary>
	public static int n= 0;
	public Slider FailSlider;
	public Text PercentText;
	public Text CoinsText;
	public Text TotalCoins;
	public GameObject Star2;
	public GameObject Star3;
	public GameObject RateUsPanel;
	 
	public GameObject CoinSound;
	public GameObject Public_Win_Cheering;
	public GameObject LoadingPanel;
	public GameObject NetNot_Heghaa;
	public GameObject TutorialPanel;
	 
	public GameObject TutorialStage;
	public GameObject FinishPointForEvenStages;
	
	
	public GameObject NetNotText;
	public GameObject CustomAdPanel;
	/// <summary>
	/// Next sets it to the finished stage before loading scene 1, and MainMenu and ShowComplete
	/// clear it.
	/// </summary>
	public static int CheckIfNext=0;
	/// <summary>
	/// CheckComplete counts completions in a row and CheckFail counts fails in a row; each one
	/// resets the other.
	/// </summary>
	public static int CheckComplete=0;
	public static int CheckFail=0;
	public static int CheckPause=0;
	public static float FinishTime;
	/// <summary>
	/// Checkpoint retries used on this stage. ShowSaveMe compares it against
	/// NumOfTimeToStartFromCheckPoint, and MainMenu and Next reset it.
	/// </summary>
	public static int CheckTimeOfGameOver=0;
	
	/// <summary>
	/// With the default of 1, the save-me offer appears on the first crash after a checkpoint but
	/// not on later ones, until MainMenu or Next clears the count.
	/// </summary>
	public int NumOfTimeToStartFromCheckPoint=1;

	
	/// <summary>
	/// Countdown bar on the save-me panel. Update drains it and moves to the fail screen when it
	/// reaches 0.
	/// </summary>
	public Image SaveMeLoadingImage;
	
	/// <summary>
	/// Becomes 1 when the run scored points. It adds 15 coins and can raise the stage's saved stars
	/// by one.
	/// </summary>
	int ScoreStar;
	public int CustomAdOrHayezapFromRemote=0;//0=custom ad panel, else Heyzap
	/// <summary>
	/// Run time shown after a checkpoint retry. It equals StoreTime at load and then grows with
	/// time spent in the scene.
	/// </summary>
	float CheckPointTime;

	int RewardCoins;
	int StarCount=1;

	/// <summary>
	/// Waits 0.01 s before removing banners, so the calls happen after Start instead of inside it.
	/// </summary>
	public IEnumerator LoadAdsFromStart()
	{
		yield return new WaitForSeconds (0.01f);
		Ads.RemoveAllBanners ();
		Ads.RemoveTopLeftBanner ();
	}

	void Start()
	{
		// Resets the global time scale, which the end and pause screens leave at 0 or 0.8 before a
		// reload.
		Time.timeScale=1;

		StartCoroutine (LoadAdsFromStart ());

		NetNotText.SetActive (false);
		Analytics.CustomEvent ("LevelStart "+PlayerPrefs.GetString ("Level"),new Dictionary <string,object > { {"Level No ",PlayerPrefs.GetString ("Level")},{"Mode No ",PlayerPrefs.GetString ("World")}});
		// FinishTime is drawn at random between 20.2 and 50.8 seconds and fills EndTime. The Best
		// Time label on completion is also built from it.
		FinishTime=Random.Range (20.2f, 50.8f);
		EndTime.text="Your Time          "+FinishTime.ToString("F2")+"";
		TotalCoins.text=PlayerPrefs.GetInt ("Coins").ToString ();
		// After a checkpoint retry the two subtractions cancel out. With LevelLoadTime 40 and
		// StoreTime 12.5, the first gives 27.5 and the second gives 40 - 27.5 = 12.5, so
		// CheckPointTime starts at the stored run time.
		if(Checkpoint.CheckIfFirstCheckPointPicked==0)
		{
			LevelLoadTime=Time.time;
		}
		else{
			LevelLoadTime=Time.time;
			CheckPointTime=LevelLoadTime-StoreTime;
			CheckPointTime=LevelLoadTime-CheckPointTime;
		}
		LoadingPanel.SetActive (false);
		NetNot_Heghaa.SetActive (false);
		SaveMePanel.SetActive (false);
		_50CoinsNot.SetActive (false);
		RateUsPanel.SetActive (false);
		Bike.SetActive(false);
		Bike2.SetActive(false);
		Bike3.SetActive(false);
		Bike4.SetActive(false);
		Public_Win_Cheering.SetActive (false);
		// A MenuManager.CheckBike value outside 1 to 4 leaves every bike hidden.
		if (MenuManager.CheckBike == 1) {
			Bike.SetActive (true);
		}
		if (MenuManager.CheckBike == 2) {
			Bike2.SetActive (true);
		}
		if (MenuManager.CheckBike == 3) {
			Bike3.SetActive (true);
		}
		if (MenuManager.CheckBike == 4) {
			Bike4.SetActive (true);
		}
		Star2.SetActive (false);
		Star3.SetActive (false);
		// Finds the saved best time under the key STime plus the stage number. Stage 61 has no
		// match, so BestTime keeps the text set in the scene.
		n=1;
		while (n <=60) {
			if (MenuManager.CheckStage==n) {
				BestTime.text=""+PlayerPrefs.GetFloat ("STime"+n.ToString()).ToString("F2")+"";
			}
			n++;
		}
		// Stages 41 to 60 give both main cameras a far clip plane of 1100 instead of 800.
		if(MenuManager.CheckStage>=41 && MenuManager.CheckStage<=60)
		{
			Cam1.GetComponent<Camera>().far = 1100f;
			Cam2.GetComponent<Camera>().far = 1100f;
		}
		else
		{
			Cam1.GetComponent<Camera>().far = 800f;
			Cam2.GetComponent<Camera>().far = 800f;			
		}
		Cam1.SetActive(true);
		Cam2.SetActive(false);
		Cam3.SetActive(false);

		CompletePanel.SetActive (false);
		TutorialCompletePanel.SetActive (false);
		Stars.SetActive (false);
		FailPanel.SetActive (false);
		Nitro.SetActive(false);
		Nitro2.SetActive(false);
		Nitro3.SetActive(false);
		Nitro4.SetActive(false);
		PausePanel.SetActive (false);

		for(int i=0;i<Stages.Length;i++)
		{
			Stages[i].SetActive (false);
		}

		for(int i=0;i<Worlds.Length;i++)
		{
			Worlds[i].SetActive (false);
		}

		// CheckStage 61 (CheckStage - 1 == 60) is the tutorial. Any other stage must be from 1 to
		// Stages.Length, or the index below throws.
		if (MenuManager.CheckStage-1 !=60) 
		{
			TutorialPanel.SetActive (false);
			TutorialStage.SetActive(false);
			// A value of 0 marks a fresh entry. The start panel is hidden and the value moves to
			// 2, so only RestartCheckPoint's value of 1 selects the retry timing in Update.
			if (Checkpoint.CheckFirstTimePlayed == 0) 
			{ 
				StartPanel.SetActive (false);
				GamePnale.SetActive (true);
				Checkpoint.CheckFirstTimePlayed = 2;
			}
			else 
			{
				GamePnale.SetActive (true);
			}
			Stages [MenuManager.CheckStage - 1].SetActive (true);
				
		} 
		else
		{
			// Random.Range with integers excludes the upper bound, so i is 0 or 1, which picks one
			// of the first two worlds.
			int i=UnityEngine.Random.Range (0,2);
			if(i==0 || i==2)
			{
				Worlds [0].SetActive (true);
			}
			if(i==1)
			{
				Worlds [1].SetActive (true);
			}
			TutorialPanel.SetActive (true);
			TutorialStage.SetActive(true);
			GamePnale.SetActive (true);
		}
			

		// The tutorial keeps the world it picked above. CheckWold must be between 1 and
		// Worlds.Length.
		if (MenuManager.CheckStage-1 !=60)
			Worlds [MenuManager.CheckWold - 1].SetActive (true);
		// World 1 gets the brown sky without fog and world 2 the green sky with fog. Worlds 3 and
		// 4 only set fog and keep the scene's skybox.
		if (MenuManager.CheckWold == 1) {
			RenderSettings.fog=false;
			RenderSettings.skybox=SkyBrown;}
		if (MenuManager.CheckWold == 2) {
			RenderSettings.fog=true;
			RenderSettings.skybox=SkyGreen;}
		if (MenuManager.CheckWold == 3) {
			RenderSettings.fog=false;}
		else if (MenuManager.CheckWold == 4){
			RenderSettings.fog=true;}


		// Stages 1 to 20 and a few later ones set the bike's speed value. Any other stage leaves
		// the static ChangeSpeed as it already is, and UseNitro and FillNitro add to and take from
		// this base.
		if (MenuManager.CheckStage == 1) {
			Motorcycle_Controller.ChangeSpeed = 60;
		}
		if (MenuManager.CheckStage == 2) {
			Motorcycle_Controller.ChangeSpeed = 50;}
		if (MenuManager.CheckStage == 3) {
			Motorcycle_Controller.ChangeSpeed = 50;
		}
		if (MenuManager.CheckStage == 4) {
			Motorcycle_Controller.ChangeSpeed = 50;}
		if (MenuManager.CheckStage == 5) {
			Motorcycle_Controller.ChangeSpeed = 50;
		}
		if (MenuManager.CheckStage == 6) {
			Motorcycle_Controller.ChangeSpeed = 40;}
		if (MenuManager.CheckStage == 7) {
			Motorcycle_Controller.ChangeSpeed = 50;
		}
		if (MenuManager.CheckStage == 8) {
			Motorcycle_Controller.ChangeSpeed = 60;}
		if (MenuManager.CheckStage == 9) {
			Motorcycle_Controller.ChangeSpeed = 40;
		}
		if (MenuManager.CheckStage == 10) {
			Motorcycle_Controller.ChangeSpeed = 60;}
		if (MenuManager.CheckStage == 11) {
			Motorcycle_Controller.ChangeSpeed = 85;
		}
		if (MenuManager.CheckStage == 12) {
			Motorcycle_Controller.ChangeSpeed = 70;}
		if (MenuManager.CheckStage == 13) {
			Motorcycle_Controller.ChangeSpeed = 40;
		}
		if (MenuManager.CheckStage == 14) {
			Motorcycle_Controller.ChangeSpeed = 40;}
		if (MenuManager.CheckStage == 15) {
			Motorcycle_Controller.ChangeSpeed = 50;
		}
		if (MenuManager.CheckStage == 16) {
			Motorcycle_Controller.ChangeSpeed = 40;}
		if (MenuManager.CheckStage == 17) {
			Motorcycle_Controller.ChangeSpeed = 70;
		}
		if (MenuManager.CheckStage == 18) {
			Motorcycle_Controller.ChangeSpeed = 60;}
		if (MenuManager.CheckStage == 19) {
			Motorcycle_Controller.ChangeSpeed = 60;
		}
		if (MenuManager.CheckStage == 20) {
			Motorcycle_Controller.ChangeSpeed = 60;}





		// Stages 21, 22 and the even stages 24 to 38 enable the extra finish point, and the block
		// after this places the bikes at height -25.5.
		FinishPointForEvenStages.SetActive (false);
		if (MenuManager.CheckStage==21 || MenuManager.CheckStage==22 || MenuManager.CheckStage==24 || MenuManager.CheckStage==26 || MenuManager.CheckStage==28 || MenuManager.CheckStage==30 || MenuManager.CheckStage==32 || MenuManager.CheckStage==34 || MenuManager.CheckStage==36 || MenuManager.CheckStage==38) {
			FinishPointForEvenStages.SetActive (true);
		}



		if (MenuManager.CheckStage==21) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==22) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==24) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==26) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==28) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==30) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==32) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==34) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==36) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}
		if (MenuManager.CheckStage==38) {
			Bike.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike2.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike3.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
			Bike4.transform.position = new Vector3(Bike.transform.position.x, -25.5f, Bike.transform.position.z);
		}

		if (MenuManager.CheckStage==41) {
			Motorcycle_Controller.ChangeSpeed = 40;
		}
		if (MenuManager.CheckStage==42) {
			Motorcycle_Controller.ChangeSpeed = 40;
		}
		// Stage 30 is the only stage from 21 to 40 that gets its own speed.
		if (MenuManager.CheckStage==30) {
			Motorcycle_Controller.ChangeSpeed = 70;
		}



	}

	void Update()
	{
		// Raises any lower target, including the -1 that means no target, to 50 frames per second.
		// This check runs every frame.
		if (Application.targetFrameRate <50) {
			Application.targetFrameRate=50;
		}
		// The flag is polled every frame and cleared as soon as its coroutine starts, so each
		// completion or crash is handled once. The run timer then stops, so StoreTime keeps the
		// run time.
		if (BodyTrigger.CheckCompleteOrDie==1) {
			BodyTrigger.CheckCompleteOrDie=0;
			CheckRunOver=1;
			StartCoroutine(ShowComplete ());
		} else if (BodyTrigger.CheckCompleteOrDie==2){
			CheckRunOver=1;
			StartCoroutine(ShowSaveMe ());
			BodyTrigger.CheckCompleteOrDie=0;


		} else if (CheckRunOver==0)
		{

			// After a checkpoint retry CheckFirstTimePlayed is 1, and the label goes on from the
			// run time at the crash, which StoreTime still holds.
			if(Checkpoint.CheckFirstTimePlayed==1)
			{
				CheckPointTime=StoreTime+Time.time-LevelLoadTime;
				PlayTime.text=CheckPointTime.ToString ("F2")+"";
			}
			else
			{
				// Until the run ends, StoreTime tracks Time.time. The label only updates once the
				// start panel is closed, but the time still counts from scene load.
				StoreTime=Time.time;
				if(!StartPanel.activeSelf )
				{
				PlayTime.text= (StoreTime-LevelLoadTime).ToString("F2")+"";
				}
			}
		}

		// Space gives the same jump as the on-screen button, and JumpMe ignores presses while a
		// jump is running.
		if(Input.GetKeyDown (KeyCode.Space))
		{
			JumpMe();
		}

		// At 0.15 per second, a full bar of 1 empties in about 6.7 s of scaled time, and then the
		// fail screen starts.
		if(  SaveMePanel.activeSelf)
			{
				if(	SaveMeLoadingImage.GetComponent<Image>().fillAmount >0)
				{
					SaveMeLoadingImage.GetComponent<Image>().fillAmount -= 0.15f * Time.deltaTime;
				}
				else
				{
					SaveMePanel.SetActive(false);
					StartCoroutine(ShowFail ());
				}
			}
	}
	
	/// <summary>
	/// Runs when BodyTrigger reports a finish. It turns StoreTime into the run length, unlocks the
	/// next stage and reports achievements. It then either waits on the rate prompt or scores the
	/// run, and finally shows an ad.
	/// </summary>
	public IEnumerator ShowComplete()
	{
		Analytics.CustomEvent ("LevelComplete "+PlayerPrefs.GetString ("Level"),new Dictionary <string,object > { {"Level No ",PlayerPrefs.GetString ("Level")},{"Mode No ",PlayerPrefs.GetString ("World")}});

		// Example without a retry: a scene loaded at 3.0 s and finished at 25.4 s gives StoreTime
		// 22.4.
		if(Checkpoint.CheckFirstTimePlayed==1)
		{
			StoreTime=CheckPointTime;
		}
		else
		{
			StoreTime-=LevelLoadTime;
		}
		TutorialPanel.SetActive (false);
		CheckIfNext=0;
		Nitro.SetActive(false);
		Nitro2.SetActive(false);
		Nitro3.SetActive(false);
		Nitro4.SetActive(false);
		GamePnale.SetActive (false);
		Public_Win_Cheering.SetActive (true);
		// Writes 1 under L followed by the next stage number, so finishing stage 5 writes L6.
		// Stage 61 matches nothing.
		for (int I =1; I<=60; I++) {
			if(MenuManager.CheckStage==I)
			{
				PlayerPrefs.SetInt("L"+(I+1).ToString(),1);
			}
		}
		// The local flag is set only when the achievement is reported, so one earned while signed
		// out is reported on a later completion.
		if (MenuManager.CheckStage==20 && PlayerPrefs.GetInt("Water_Achievement")!=1){
			// Unlock the achievement with the given achievement ID
			if (Social.localUser.authenticated) {
				PlayerPrefs.SetInt ("Water_Achievement",1);
				PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_ID_WATER", 100.0, (bool success) => {});
			}
		}
		if (MenuManager.CheckStage==40 && PlayerPrefs.GetInt("Forest_Achievement")!=1){
			// Unlock the achievement with the given achievement ID
			if (Social.localUser.authenticated) {
				PlayerPrefs.SetInt ("Forest_Achievement",1);
				PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_ID_FOREST", 100.0, (bool success) => {});
			}
		}
		if (MenuManager.CheckStage==60 && PlayerPrefs.GetInt("Galaxy_Achievement")!=1){
			// Unlock the achievement with the given achievement ID
			if (Social.localUser.authenticated) {
				PlayerPrefs.SetInt ("Galaxy_Achievement",1);
				PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_ID_GALAXY", 100.0, (bool success) => {});
			}
		}
		if (MenuManager.CheckStage==61 && PlayerPrefs.GetInt("Tutorial_Achievement")!=1){
			// Unlock the achievement with the given achievement ID
			if (Social.localUser.authenticated) {
				PlayerPrefs.SetInt ("Tutorial_Achievement",1);
				PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_ID_TUTORIAL", 100.0, (bool success) => {});
			}
		}
		yield return new WaitForSeconds (1f);

		// Even stages stop on the rate prompt while Rated is not 1. RateLater, RateUs or
		// HideNetErrorPanel then run ShowCompletePanel_FromRateUsFunction for the stars, time and
		// coins, while this coroutine goes straight on to the ad code below the block.
		if(MenuManager.CheckStage%2==0 && PlayerPrefs.GetInt ("Rated")!=1)
		{
			RateUsPanel.SetActive(true);
		}
		else{
	
		if(MenuManager.CheckIfNotDieEvenOnce==0)
		{
			Star2.SetActive(true);
			// StarCount starts at 1: one base star, plus one if the player never died on this stage.
			// ScoreStar marks an extra star for a positive score.
			StarCount++;
		}

		if(Motorcycle_Controller.score>0)
		{
			ScoreStar=1;
			Star3.SetActive(true);
		}
		n=1;
		while (n <=60) {
			if (MenuManager.CheckStage==n) {
				PlayerPrefs.SetInt("TStar",PlayerPrefs.GetInt("TStar") - PlayerPrefs.GetInt("SStar"+n.ToString ()));
				// The saved star count only rises to StarCount, never falls. The score star is then
				// added when this run's StarCount + 1 beats the saved value.
				if(PlayerPrefs.GetInt("SStar"+n.ToString ())<=StarCount)
				{
					PlayerPrefs.SetInt("SStar"+n.ToString (),StarCount);
				}
				if(ScoreStar==1 && PlayerPrefs.GetInt("SStar"+n.ToString ())<=StarCount)
				{
					PlayerPrefs.SetInt("SStar"+n.ToString (),PlayerPrefs.GetInt("SStar"+n.ToString ()) + 1);
				}
				// A shorter time, or no saved time (0), becomes the new best.
				if(PlayerPrefs.GetFloat("STime"+n.ToString ())>=StoreTime || PlayerPrefs.GetFloat("STime"+n.ToString ())==0)
				{
					PlayerPrefs.SetFloat("STime"+n.ToString (),StoreTime);
				}

				if(MenuManager.CheckStage==1 && PlayerPrefs.GetInt ("FirstTimeFirstLevel")!=1)
				{
					PlayerPrefs.SetInt ("FirstTimeFirstLevel",1);
				LastTime.text="Best Time          "+FinishTime.ToString("F2")+"";
				}
				else
				{
					LastTime.text="Best Time          "+(FinishTime - UnityEngine.Random.Range (2, 7)).ToString("F2")+"";
				}
				// TStar took this stage's saved stars off above and adds them back, so a replay adds
				// only what it improves.
				PlayerPrefs.SetInt("TStar",PlayerPrefs.GetInt("TStar") + PlayerPrefs.GetInt("SStar"+n.ToString ()));
			}
			n++;
		}

		yield return new WaitForSeconds (3f);
		CompletePanel.SetActive (true);
		yield return new WaitForSeconds (1f);
		// The complete screen leaves the game running at 0.8 speed, and Start resets it to 1 on
		// the next load.
		Time.timeScale=0.8f;
		Stars.SetActive (true);
		yield return new WaitForSeconds (1f);
		// The reward is 50 coins for one star or 70 for two, plus 15 for the score star. Never
		// dying with a positive score gives 70 + 15 = 85 coins, which are added to the saved Coins
		// total.
		if(StarCount==1){
			RewardCoins = 50;}
		else if(StarCount==2){
			RewardCoins = 70;}
		if(ScoreStar==1){
			RewardCoins = RewardCoins + 15;}

		PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt ("Coins") + RewardCoins);

			
			CoinSound.SetActive(false);
			CoinSound.SetActive(true);
			// The label counts 0 to 20 for effect, then shows the real reward.
			for (int c=0; c <= 20; c++) {
				CoinsText.text="Coins               " + c;
				yield return new WaitForSeconds (0.01f);
			}
			CoinSound.SetActive(false);
		CoinsText.text="Coins               " + RewardCoins;
		}
		
		// These lines run in both branches, so after the rate prompt the ad comes right away while
		// the prompt is still up.
		CheckComplete++;
		CheckFail = 0;




		Ads.RemoveAllBanners ();
		
		Ads.ShowTopLeftBanner ();
		yield return new WaitForSeconds (1f);
		// Ad order: Unity Ads if one is ready. Otherwise the custom panel when
		// CustomAdOrHayezapFromRemote is 0, else Ads.Heyzap_Video, then Ads.Heyzap_Interstitial if
		// AdmobAds.CheckHeyzapAvailable is false, then an interstitial request and show if
		// AdmobAds._CheckHeyzap_Inters is false.
		if (Advertisement.IsReady ()) 
		{

			
			Advertisement.Show ();
		}
		
		else
		{if (CustomAdOrHayezapFromRemote == 0) {
				
				CustomAdPanel.SetActive(true);
			}
			else {

				
				Ads.Heyzap_Video();
				if(AdmobAds.CheckHeyzapAvailable)
				{}
				else
				{
					Ads.Heyzap_Interstitial();
					if(AdmobAds._CheckHeyzap_Inters)
					{}
					else
					{
						Ads.RequestInterstitial();
						Ads.ShowInterstitial();
					}
				}
			}
		}
		// Clears any report BodyTrigger made while this coroutine ran, so Update does not start a
		// second end screen.
		BodyTrigger.CheckCompleteOrDie = 0;
	}

	/// <summary>
	/// Runs on a crash, and StoreTime becomes the run length before the wait. With the default
	/// limit of 1, the first crash after a checkpoint shows the panel (0 &lt; 1) and raises the
	/// count to 1, and the next crash goes to the fail screen.
	/// </summary>
	IEnumerator ShowSaveMe()
	{
		StoreTime -= LevelLoadTime;
		yield return new WaitForSeconds (1f);
		if(Checkpoint.CheckIfFirstCheckPointPicked == 1 && CheckTimeOfGameOver < NumOfTimeToStartFromCheckPoint)
		{
			SaveMePanel.SetActive(true);
			TutorialPanel.SetActive (false);
			GamePnale.SetActive (false);
			CheckTimeOfGameOver++;
		}
		else
		{
			SaveMePanel.SetActive(false);
			StartCoroutine(ShowFail ());
		}
	}
	
	/// <summary>
	/// Button for declining the offer. It goes to the fail screen at once instead of waiting for
	/// the countdown.
	/// </summary>
	public void HideSaveMe()
	{
		SaveMePanel.SetActive(false);
		StartCoroutine(ShowFail ());
	}
	
	/// <summary>
	/// Shows the fail screen. It logs the event, hides the game UI, shows an ad, animates the
	/// distance bar and finally freezes the game at time scale 0.
	/// </summary>
	public IEnumerator ShowFail()
	{
		Analytics.CustomEvent ("LevelFail "+PlayerPrefs.GetString ("Level"),new Dictionary <string,object > { {"Level No ",PlayerPrefs.GetString ("Level")},{"Mode No ",PlayerPrefs.GetString ("World")}});
		Nitro.SetActive(false);
		Nitro2.SetActive(false);
		Nitro3.SetActive(false);
		Nitro4.SetActive(false);
		TutorialPanel.SetActive (false);
		GamePnale.SetActive (false);

		// The slider starts full at the total distance and steps down 5 units every 0.03 s until
		// it reaches the distance still to go (TeyShudaFasla, the progress slider's value). The
		// percentage is the share covered: 100 minus remaining over total. For example, 200 left
		// of 500 gives 100 - 40 = 60 %. A zero StoreDistance makes the float division give
		// infinity or NaN rather than throw.
		FailSlider.GetComponent<Slider> ().maxValue=FindDistance.StoreDistance;
		FailSlider.GetComponent<Slider> ().value=FindDistance.StoreDistance;
		float PercentFaslaTeyKiya=100f - ((FindDistance.TeyShudaFasla*100f)/FindDistance.StoreDistance);
		PercentText.text=" ";
		FailPanel.SetActive (true);
		// Counts fails in a row, and the completion counter starts over.
		CheckFail++;
		CheckComplete = 0;


		Ads.RemoveAllBanners();

		Ads.ShowTopLeftBanner ();
		
		// Same ad fallback order as in ShowComplete.
		if (Advertisement.IsReady()) 
		{
			
			Advertisement.Show ();}
		
		else
		{
			if (CustomAdOrHayezapFromRemote == 0) {
				
				CustomAdPanel.SetActive(true);
			}
			else {
				
				
				Ads.Heyzap_Video();
				if(AdmobAds.CheckHeyzapAvailable)
				{}
				else
				{
					Ads.Heyzap_Interstitial();
					if(AdmobAds._CheckHeyzap_Inters)
					{}
					else
					{
						Ads.RequestInterstitial();
						Ads.ShowInterstitial();
					}
				}
			}
		}

		yield return new WaitForSeconds (0.5f);
		
		while (FailSlider.GetComponent<Slider> ().value >FindDistance.TeyShudaFasla ) {
			FailSlider.GetComponent<Slider> ().value -= 5;
			yield return new WaitForSeconds (0.03f);
			// The percentage is computed once before the loop, and only the slider moves. If the
			// slider already sits at or below the target, the loop is skipped and the text stays
			// blank.
			PercentText.text="Distance      " + PercentFaslaTeyKiya.ToString ("F1") +" %";
		}
		// Marks the stage as having a death, so a later finish does not earn the second star.
		MenuManager.CheckIfNotDieEvenOnce=1;
		BodyTrigger.CheckCompleteOrDie = 0;

		yield return new WaitForSeconds (2f);
		// Freezes the game behind the fail panel. RestartCheckPoint, MainMenu or the next scene's
		// Start sets the scale back.
		Time.timeScale=0;

	}
	
	
	/// <summary>
	/// Only the value 2 does anything. With a network it starts a rewarded video, flags the
	/// checkpoint restart for Motorcycle_Controller and this class, and reloads the scene in the
	/// same call, while the statics keep StoreTime and the retry count across the reload. Without a
	/// network it toggles NetNotText off first, so the message is enabled again on every press.
	/// </summary>
	public void RestartCheckPoint(int Coin_OR_Video)
	{
		if (Coin_OR_Video==2 ) {
			if (Application.internetReachability !=NetworkReachability.NotReachable){
				if (Advertisement.IsReady ())
				{
					Advertisement.Show("rewardedVideo");
				}
				else
				{
					
					Ads.Heyzap_Video();
				}
				Motorcycle_Controller.CheckCheckPoint=1;
				Time.timeScale = 1f;
				Checkpoint.CheckFirstTimePlayed=1;
				
				Application.LoadLevel (Application.loadedLevel);
			}

			else
			{
				NetNotText.SetActive (false);
				NetNotText.SetActive (true);
			}
		  }

		} 
	
	/// <summary>
	/// Returns to scene 1 after clearing the statics that would otherwise carry into the next
	/// stage: checkpoint state, score, fail and pause counters, the nitro flag and the retry count.
	/// Banners are removed both before and after the load call, because LoadLevelAsync returns
	/// before the scene has loaded.
	/// </summary>
	public void MainMenu()
	{
		Checkpoint.CheckFirstTimePlayed=0;//Needs to be Reset
		Checkpoint.CheckIfFirstCheckPointPicked=0;//Needs to be Reset
		PlayerPrefs.SetInt("Tutorial",1);
		CheckFail = 0;
		CheckPause = 0;
		Motorcycle_Controller.score = 0;
		CompletePanel.SetActive(false);
		TutorialCompletePanel.SetActive(false);
		Stars.SetActive (false);
		FailPanel.SetActive (false);
		LoadingPanel.SetActive (true);
		Time.timeScale=1;

		BodyTrigger.CheckNitroPhariAa = 0;
		CheckTimeOfGameOver = 0;

		Ads.RemoveAllBanners();
		Ads.RemoveTopLeftBanner ();
		CheckIfNext=0;
		Application.LoadLevelAsync (1);
		Ads.RemoveAllBanners();
		Ads.RemoveTopLeftBanner ();
	}
	/// <summary>
	/// Same reset as MainMenu, but it leaves the time scale and the panels alone and records the
	/// finished stage in CheckIfNext before loading scene 1.
	/// </summary>
	public void Next()
	{
		Checkpoint.CheckFirstTimePlayed=0;//Needs to be Reset
		Checkpoint.CheckIfFirstCheckPointPicked=0;//Needs to be Reset
		Motorcycle_Controller.score = 0;
		CheckFail = 0;
		CheckPause = 0;
		CheckIfNext =MenuManager.CheckStage;
		LoadingPanel.SetActive (true);
		BodyTrigger.CheckNitroPhariAa = 0;
		CheckTimeOfGameOver = 0;
		Ads.RemoveAllBanners();
		Ads.RemoveTopLeftBanner ();

		Application.LoadLevelAsync (1);

		Ads.RemoveAllBanners();
		Ads.RemoveTopLeftBanner ();
	}

	/// <summary>
	/// Called when the nitro is pressed. CheckNitroCall 0 marks it as held, and UseNitro drains the
	/// bar until NormalSpeed or an empty bar ends the boost.
	/// </summary>
	public void BoostUpSpeed()
	{
		Nitro.SetActive(true);
		Nitro2.SetActive(true);
		Nitro3.SetActive(true);
		Nitro4.SetActive(true);
		CheckNitroCall = 0;
		StartCoroutine (UseNitro ());
	}

	public void PauseGame()
	{
		TutorialPanel.SetActive (false);

		StartCoroutine (ShowPause ());
	}
	
	/// <summary>
	/// Tries the interstitial before the video, the reverse of the end screens. It then switches to
	/// MainCamera and shows the pause panel, waiting 0.5 s of scaled time before freezing the game.
	/// </summary>
	IEnumerator ShowPause()
	{
		Ads.RemoveAllBanners ();
		Ads.ShowTopLeftBanner ();
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
		else
		{
			if (CustomAdOrHayezapFromRemote == 0) {

				CustomAdPanel.SetActive(true);
			}
			else {
				
				Ads.Heyzap_Interstitial();
				if(AdmobAds._CheckHeyzap_Inters)
				{}
				else
				{
					Ads.Heyzap_Video();
					if(AdmobAds.CheckHeyzapAvailable)
					{}
					else
					{
						Ads.RequestInterstitial();
						Ads.ShowInterstitial();
					}
				}
			}
		}
		Cam1.SetActive(false);
		Cam2.SetActive(false);
		Cam3.SetActive(false);
		MainCamera.GetComponent<Camera>().enabled=true;
		GamePnale.SetActive (false);
		PausePanel.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		Time.timeScale=0;
	}
	/// <summary>
	/// Undoes ShowPause. Cam1 comes back whichever camera was active before, and stage 61 shows the
	/// tutorial panel again.
	/// </summary>
	public void ResumeGame()
	{
		if(MenuManager.CheckStage-1 == 60)
		{
			TutorialPanel.SetActive (true);
		}
		Cam1.SetActive(true);
		Cam2.SetActive(false);
		Cam3.SetActive(false);
		MainCamera.GetComponent<Camera>().enabled=false;
		GamePnale.SetActive (true);
		PausePanel.SetActive (false);
		Time.timeScale=1;
		Ads.RemoveAllBanners();
		Ads.RemoveTopLeftBanner ();


	}

	/// <summary>
	/// The +10000 burst lasts 0.5 s and is then taken back in full, leaving +30 while the nitro is
	/// held; FillNitro removes those 30. Each tick of at least 0.01 s drains 0.004, so a full bar
	/// lasts at least 243 ticks (about 2.4 s) before reaching the 0.03 floor.
	/// </summary>
	IEnumerator UseNitro()
	{
		Nitro.SetActive(true);
		Nitro2.SetActive(true);
		Nitro3.SetActive(true);
		Nitro4.SetActive(true);
		Motorcycle_Controller.ChangeSpeed += 10000f;
		yield return new WaitForSeconds (0.5f);
		Motorcycle_Controller.ChangeSpeed -= 10000f;
		Motorcycle_Controller.ChangeSpeed +=30;
		while (CheckNitroCall==0) {
			yield return new WaitForSeconds(0.01f);
			NitroImage.fillAmount -=0.004f;
			if(NitroImage.fillAmount <=0.03f)
			{
				// An empty bar ends the nitro as letting go does.
				NormalSpeed();
				NitroImage.fillAmount=0;
				break;
			}
			if(CheckNitroCall==0)
			{}
		}
	}

	public void NormalSpeed()
	{
		// Letting go after the bar ran empty finds the nitro ended already.
		if(CheckNitroCall==1)
			return;
		CheckNitroCall = 1;
		StartCoroutine (FillNitro ());
	}
	
	/// <summary>
	/// Refills 0.001 per tick of at least 0.01 s while CheckNitroCall stays 1. From empty, reaching
	/// 0.98 takes 980 ticks, about 9.8 s, and then the bar snaps to 1. The loop counter caps it at
	/// about 1000 passes.
	/// </summary>
	IEnumerator FillNitro()
	{	
		Nitro.SetActive(false);
		Nitro2.SetActive(false);
		Nitro3.SetActive(false);
		Nitro4.SetActive(false);
		Motorcycle_Controller.ChangeSpeed -=30;
		for( float i=1; i>=0; i-= 0.001f )
		{
			if(CheckNitroCall==1)
			{
				
				yield return new WaitForSeconds(0.01f);
				NitroImage.fillAmount +=0.001f;
			}
			if(NitroImage.fillAmount >=0.98f)
			{
				NitroImage.fillAmount=1f;
				break;
			}
		}
	}

	/// <summary>
	/// CheckJump is set right after the coroutine starts, so a second press during the jump is
	/// ignored.
	/// </summary>
	public void JumpMe()
	{
		if(CheckJump==0)
		{
			StartCoroutine(Jumping ());
			CheckJump=1;}
	}
	
	/// <summary>
	/// Of the 31 steps, the first 9 lift and push every bike by 5 × deltaTime on x and y. The rest
	/// only wait, so a jump cannot repeat at once, and CheckJump clears on the last step.
	/// </summary>
	IEnumerator Jumping()
	{

		for( int i=0; i< 31; i++)
		{
			if(i<= 8)
			{
				Bike.transform.position = new Vector3(Bike.transform.position.x + (5 * Time.deltaTime), Bike.transform.position.y + (5 * Time.deltaTime), Bike.transform.position.z);
				Bike2.transform.position = new Vector3(Bike2.transform.position.x + (5 * Time.deltaTime), Bike2.transform.position.y + (5 * Time.deltaTime), Bike2.transform.position.z);
				Bike3.transform.position = new Vector3(Bike3.transform.position.x + (5 * Time.deltaTime), Bike3.transform.position.y + (5 * Time.deltaTime), Bike3.transform.position.z);
				Bike4.transform.position = new Vector3(Bike4.transform.position.x + (5 * Time.deltaTime), Bike4.transform.position.y + (5 * Time.deltaTime), Bike4.transform.position.z);
			}
			if(i== 30)
			{CheckJump=0;}
			yield return new WaitForSeconds (0.001f);
		}
		
	}
	/// <summary>
	/// CheckCamera goes 1, 2 and back to 1, so the button alternates between Cam1 and Cam2.
	/// </summary>
	public void ChangeCameraPlease()
	{
		CheckCamera++;
		if(CheckCamera ==3)
			CheckCamera=1;
		if(CheckCamera==1)
		{
			Cam1.SetActive(true);
			Cam2.SetActive(false);
			Cam3.SetActive(false);
		}
		if(CheckCamera==2)
		{
			Cam1.SetActive(false);
			Cam2.SetActive(true);
			Cam3.SetActive(false);
		}
		if(CheckCamera==3)
		{
			Cam1.SetActive(false);
			Cam2.SetActive(false);
			Cam3.SetActive(true);
		}
	}
	
	/// <summary>
	/// Closing the start panel lets Update show the run time.
	/// </summary>
	public void StartPanelOk()
	{
		StartPanel.SetActive (false);
		GamePnale.SetActive(true);
	}
	/// <summary>
	/// Skips rating and continues the completion scoring that the rate prompt held back.
	/// </summary>
	public void RateLater()
	{
		RateUsPanel.SetActive (false);
		StartCoroutine (ShowCompletePanel_FromRateUsFunction ());
	}
	/// <summary>
	/// Repeats the star, best-time and coin steps of ShowComplete for stages that stopped on the
	/// rate prompt. It has no first-level label case and no counters or ad, because ShowComplete
	/// already ran those.
	/// </summary>
	IEnumerator ShowCompletePanel_FromRateUsFunction()
	{

		if (MenuManager.CheckIfNotDieEvenOnce == 0) {
			Star2.SetActive (true);
			StarCount++;
		}
		
		if (Motorcycle_Controller.score > 0) {
			ScoreStar = 1;
			Star3.SetActive (true);
		}
		n = 1;
		while (n <= 60) {
			if (MenuManager.CheckStage == n) {
				PlayerPrefs.SetInt ("TStar", PlayerPrefs.GetInt ("TStar") - PlayerPrefs.GetInt ("SStar" + n.ToString ()));
				if (PlayerPrefs.GetInt ("SStar" + n.ToString ()) <= StarCount) {
					PlayerPrefs.SetInt ("SStar" + n.ToString (), StarCount);
				}
				if (ScoreStar == 1 && PlayerPrefs.GetInt ("SStar" + n.ToString ()) <= StarCount) {
					PlayerPrefs.SetInt ("SStar" + n.ToString (), PlayerPrefs.GetInt ("SStar" + n.ToString ()) + 1);
				}
				if (PlayerPrefs.GetFloat ("STime" + n.ToString ()) >= StoreTime || PlayerPrefs.GetFloat ("STime" + n.ToString ()) == 0) {
					PlayerPrefs.SetFloat ("STime" + n.ToString (), StoreTime);
				}
				LastTime.text = "Best Time          " + (FinishTime - UnityEngine.Random.Range (2, 7)).ToString ("F2") + "";
				PlayerPrefs.SetInt ("TStar", PlayerPrefs.GetInt ("TStar") + PlayerPrefs.GetInt ("SStar" + n.ToString ()));
			}
			n++;
		}
		yield return new WaitForSeconds (3f);
		CompletePanel.SetActive (true);
		yield return new WaitForSeconds (1f);
		Time.timeScale = 0.8f;
		Stars.SetActive (true);
		yield return new WaitForSeconds (1f);
		if (StarCount == 1) {
			RewardCoins = 50;
		} else if (StarCount == 2) {
			RewardCoins = 70;
		}
		if (ScoreStar == 1) {
			RewardCoins = RewardCoins + 15;
		}
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + RewardCoins);
		for (int c=0; c <= 20; c++) {
			CoinsText.text = "Coins               " + c;
			// The sound's AudioSource is switched off and on again on each of the 21 counting
			// steps.
			CoinSound.GetComponent<AudioSource> ().enabled = false;
			CoinSound.GetComponent<AudioSource> ().enabled = true;
			yield return new WaitForSeconds (0.01f);
		}
		CoinsText.text = "Coins               " + RewardCoins;
	}
	/// <summary>
	/// With a network, it opens the store page, records Rated so later even stages skip the prompt,
	/// and continues to scoring. Offline, it shows NetNot_Heghaa, whose close button
	/// HideNetErrorPanel continues the scoring instead.
	/// </summary>
	public void RateUs()
	{
		if (Application.internetReachability !=NetworkReachability.NotReachable){ 

			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bikeracer");

		PlayerPrefs.SetInt ("Rated", 1);
		StartCoroutine (ShowCompletePanel_FromRateUsFunction ());
		RateUsPanel.SetActive(false);	
		}
		else
		{NetNot_Heghaa.SetActive(true);
			RateUsPanel.SetActive(false);	
		}

	}

	/// <summary>
	/// The value 1 opens a store page and closes the panel, and 0 only closes it. Other values do
	/// nothing.
	/// </summary>
	public void HideCostomAd(int i)
	{
		
		if (i==1)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shootergame");
			CustomAdPanel.SetActive(false);
		}
		if(i==0)
			CustomAdPanel.SetActive (false);
		
	}
	
	/// <summary>
	/// Continues the completion scoring after the offline message from RateUs.
	/// </summary>
	public void HideNetErrorPanel()
	{

		StartCoroutine (ShowCompletePanel_FromRateUsFunction ());
		NetNot_Heghaa.SetActive(false);
	}
	
	}
