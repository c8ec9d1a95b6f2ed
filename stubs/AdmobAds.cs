// Stand-in for the AdMob and Heyzap ads plug-in: banners and interstitials print what shows and
// what goes; a Heyzap video or interstitial is there only when the host's ad switch is on.
using System;
using UnityEngine.Advertisements;

public class AdmobAds
{
    public static AdmobAds Ads = new AdmobAds();
    public static bool CheckHeyzapAvailable;
    public static bool _CheckHeyzap_Inters;

    public void ShowTopLeftBanner() { Say("top left banner shows"); }
    public void ShowTopCentreBanner() { Say("top centre banner shows"); }
    public void ShowBottomCentreBanner() { Say("bottom centre banner shows"); }
    public void RemoveTopLeftBanner() { Say("top left banner goes"); }
    public void RemoveTopCentreBanner() { Say("top centre banner goes"); }
    public void RemoveAllBanners() { Say("all banners go"); }
    public void RequestInterstitial() { Say("interstitial requested"); }
    public void ShowInterstitial() { Say("interstitial shows"); }

    public void Heyzap_Video()
    {
        CheckHeyzapAvailable = Advertisement.IsReady();
        Say(CheckHeyzapAvailable ? "Heyzap video shows" : "no Heyzap video");
    }

    public void Heyzap_Interstitial()
    {
        _CheckHeyzap_Inters = Advertisement.IsReady();
        Say(_CheckHeyzap_Inters ? "Heyzap interstitial shows" : "no Heyzap interstitial");
    }

    static void Say(string what)
    {
        Console.WriteLine("Ads: " + what);
    }
}
