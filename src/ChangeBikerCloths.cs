/*
 * Runs an outfit shop for two rider models. One pair of methods swaps which rider object is shown,
 * and another swaps which shop panel is listed. The select methods put one of five textures on
 * each model's material. Purchases live in PlayerPrefs: "Coins" holds the balance, and "HWn"/"SWn"
 * set to 1 mark an unlocked item. Start reads those flags to show or hide lock overlays, and each
 * buy method writes its flag and hides its overlay at once, so the screen and the stored state
 * stay matched without a reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;

public class ChangeBikerCloths : MonoBehaviour {

    public GameObject HelmatWalaBanda , SadaBanda;

    /// <summary>
    /// Wardi1 to Wardi5 go on WardiWalaMaterial and SWardi1 to SWardi5 on SadiWadiMaterial; the
    /// texture is set on the Material object itself, so every renderer using that material shows
    /// the change.
    /// </summary>
    public Texture  Wardi1, Wardi2, Wardi3, Wardi4, Wardi5;
    public Texture  SWardi1, SWardi2, SWardi3, SWardi4, SWardi5;
    public Material WardiWalaMaterial , SadiWadiMaterial;
    public GameObject HelmetWaleKeKaprey, SadeyBandeyKeKaprey;

    public GameObject NotEnoughMoneyPanel;
    public GameObject CashCutterCoundObject;
    public Text TotaCoins;
    /// <summary>
    /// Overlay i is hidden when the PlayerPrefs key "HW"+i (or "SW"+i for the second array) equals
    /// 1, and shown for any other value.
    /// </summary>
    public GameObject[] HelmetWardiyanLock, SadiyanWardiyanLock;

    static System.Action<bool> hm;

    void Start()
    {
    	NotEnoughMoneyPanel.SetActive(false);

      // A missing key reads as 0, so on a fresh install every overlay is shown.
      for (int i = 0; i < HelmetWardiyanLock.Length; i++)
      {
        if(PlayerPrefs.GetInt("HW"+i) == 1)
        {
          HelmetWardiyanLock[i].SetActive(false);
        }
        else
        {
          HelmetWardiyanLock[i].SetActive(true);
        }
      }

      for (int i = 0; i < SadiyanWardiyanLock.Length; i++)
      {
        if(PlayerPrefs.GetInt("SW"+i) == 1)
        {
          SadiyanWardiyanLock[i].SetActive(false);
        }
        else
        {
          SadiyanWardiyanLock[i].SetActive(true);
        }
      }


      // Start always opens on the helmeted rider and its panel; the last choice between the two
      // riders is not stored anywhere.
      HelmatWalaBanda.SetActive(true);
      SadaBanda.SetActive(false);
      HelmetWaleKeKaprey.SetActive(true);
      SadeyBandeyKeKaprey.SetActive(false);
    }
    public void ShowHelmetWalaPanel()
    {
      HelmetWaleKeKaprey.SetActive(true);
      SadeyBandeyKeKaprey.SetActive(false);
    }
    public void ShowSadaPanel()
    {
      HelmetWaleKeKaprey.SetActive(false);
      SadeyBandeyKeKaprey.SetActive(true);
    }

    public void SelectWardi1()
    {
      // Applies the texture without reading any lock flag or writing PlayerPrefs.
      SadiWadiMaterial.mainTexture = SWardi1;
    }
    public void SelectWardi2()
    {
      SadiWadiMaterial.mainTexture = SWardi2;
    }
    public void SelectWardi3()
    {
      SadiWadiMaterial.mainTexture = SWardi3;
    }
    public void SelectWardi4()
    {
      SadiWadiMaterial.mainTexture = SWardi4;
    }
    public void SelectWardi5()
    {
      SadiWadiMaterial.mainTexture = SWardi5;
    }

    public void HelmetSelectWardi1()
    {
      WardiWalaMaterial.mainTexture = Wardi1;
    }
    public void HelmetSelectWardi2()
    {
      WardiWalaMaterial.mainTexture = Wardi2;
    }
    public void HelmetSelectWardi3()
    {
      WardiWalaMaterial.mainTexture = Wardi3;
    }
    public void HelmetSelectWardi4()
    {
      WardiWalaMaterial.mainTexture = Wardi4;
    }
    public void HelmetSelectWardi5()
    {
      WardiWalaMaterial.mainTexture = Wardi5;
    }

    public void SelectSadaBanda()
    {
      HelmatWalaBanda.SetActive(false);
      SadaBanda.SetActive(true);
    }
    public void SelectHelmetWalaBanda()
    {
      HelmatWalaBanda.SetActive(true);
      SadaBanda.SetActive(false);
    }


    /// <summary>
    /// Item numbers are offset from the keys: BuyHelmet2 unlocks "HW0" and overlay 0, up to
    /// BuyHelmet5 unlocking "HW3", at prices 500, 800, 1100 and 1500. Example: with 700 coins this
    /// succeeds and leaves 200, and a following BuyHelmet3 then only opens NotEnoughMoneyPanel.
    /// </summary>
    public void BuyHelmet2()
    {
      if(PlayerPrefs.GetInt("Coins")>=500)
      {
				// Only this purchase reports achievement progress, and only when signed in; the
				// callback ignores the result, and the purchase goes ahead either way.
				if(Social.localUser.authenticated) 
        {
          GooglePlayGames.PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool success) => {
            });
				}
        StartCoroutine(PlayCashSound());
        PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")-500);
        PlayerPrefs.SetInt("HW0", 1);
        HelmetWardiyanLock[0].SetActive(false);
        TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
      }
      else
      {
          NotEnoughMoneyPanel.SetActive(true);
      }
    }
    public void BuyHelmet3()
    {
      if(PlayerPrefs.GetInt("Coins")>=800)
      {
        StartCoroutine(PlayCashSound());
        PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")-800);
        PlayerPrefs.SetInt("HW1", 1);
        HelmetWardiyanLock[1].SetActive(false);
        TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
      }
      else
      {
          NotEnoughMoneyPanel.SetActive(true);
      }
    }
    public void BuyHelmet4()
    {
      if(PlayerPrefs.GetInt("Coins")>=1100)
      {
        StartCoroutine(PlayCashSound());
        PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")-1100);
        PlayerPrefs.SetInt("HW2", 1);
        HelmetWardiyanLock[2].SetActive(false);
        TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
      }
      else
      {
          NotEnoughMoneyPanel.SetActive(true);
      }
    }
    public void BuyHelmet5()
    {
      if(PlayerPrefs.GetInt("Coins")>=1500)
      {
        StartCoroutine(PlayCashSound());
        PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")-1500);
        PlayerPrefs.SetInt("HW3", 1);
        HelmetWardiyanLock[3].SetActive(false);
        TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
      }
      else
      {
          NotEnoughMoneyPanel.SetActive(true);
      }
    }



    /// <summary>
    /// Same pattern as the helmet purchases, on keys "SW0" to "SW3" and SadiyanWardiyanLock at the
    /// same prices, with no achievement report.
    /// </summary>
    public void BuySada2()
    {
      if(PlayerPrefs.GetInt("Coins")>=500)
      {
        StartCoroutine(PlayCashSound());
        PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")-500);
        PlayerPrefs.SetInt("SW0", 1);
        SadiyanWardiyanLock[0].SetActive(false);
        TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
      }
      else
      {
          NotEnoughMoneyPanel.SetActive(true);
      }
    }
    public void BuySada3()
    {
      if(PlayerPrefs.GetInt("Coins")>=800)
      {
        StartCoroutine(PlayCashSound());
        PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")-800);
        PlayerPrefs.SetInt("SW1", 1);
        SadiyanWardiyanLock[1].SetActive(false);
        TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
      }
      else
      {
          NotEnoughMoneyPanel.SetActive(true);
      }
    }
    public void BuySada4()
    {
      if(PlayerPrefs.GetInt("Coins")>=1100)
      {
        StartCoroutine(PlayCashSound());
        PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")-1100);
        PlayerPrefs.SetInt("SW2", 1);
        SadiyanWardiyanLock[2].SetActive(false);
        TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
      }
      else
      {
          NotEnoughMoneyPanel.SetActive(true);
      }
    }
    public void BuySada5()
    {
      if(PlayerPrefs.GetInt("Coins")>=1500)
      {
        StartCoroutine(PlayCashSound());
        PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")-1500);
        PlayerPrefs.SetInt("SW3", 1);
        SadiyanWardiyanLock[3].SetActive(false);
        TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
      }
      else
      {
          NotEnoughMoneyPanel.SetActive(true);
      }
    }

    /// <summary>
    /// Adds 100 to the stored balance and refreshes the label; on a fresh install 0 plus 100 gives
    /// 100.
    /// </summary>
    public void AddCoinsForTesting()
    {
      PlayerPrefs.SetInt("Coins",  PlayerPrefs.GetInt("Coins")+100);
      TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
    }
    public void SetCoinsToZero()
    {
      PlayerPrefs.SetInt("Coins",0);
      TotaCoins.text = PlayerPrefs.GetInt("Coins").ToString();
    }


    /// <summary>
    /// Closes the panel that any failed purchase opens.
    /// </summary>
    public void HideNotEnoughKo()
    {
      NotEnoughMoneyPanel.SetActive(false);
    }
    /// <summary>
    /// The object is activated first, because components on an inactive object do not play. Turning
    /// the AudioSource off and on makes Unity treat it as newly enabled, which restarts the clip
    /// when the source is set to play on awake. Everything before the yield runs inside
    /// StartCoroutine; the zero-second wait only resumes it on the next frame, where it ends.
    /// </summary>
    IEnumerator PlayCashSound()
  {
    CashCutterCoundObject.SetActive(true);
    CashCutterCoundObject.GetComponent<AudioSource>().enabled = false;
    CashCutterCoundObject.GetComponent<AudioSource>().enabled = true;
    yield return new WaitForSeconds(0);
  }
}
