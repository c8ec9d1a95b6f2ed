/*
 * Runs the loading scene, scene 0, over launches that share one prefs file, so a later launch sees
 * what an earlier one saved. The first test follows the privacy notice that comes after the splash
 * image, the OK button gated by the checkbox, the tap button that appears about two seconds into
 * the loading panel, and a third launch that skips the notice. The second checks that the splash
 * flag loads the menu at about four seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingTests : GameTest
{
    [Fact]
    public void Job01_LoadingShowsThePrivacyPanelOnTheFirstLaunchOnly()
    {
        Launch(0);
        Assert.NotEqual("", Find<Loading>().TipsText.text);
        Assert.True(Active("SplashImage"));
        Wait(2.1f);
        Assert.False(Active("SplashImage"));
        Assert.True(Active("PrivacyPanel"));
        // Closed without OK, the notice comes back on the next launch.
        Launch(0);
        Wait(2.1f);
        Assert.True(Active("PrivacyPanel"));
        Assert.False(Object("OkButton").GetComponent<Button>().interactable);
        Find<Loading>().CheckBox.isOn = true;
        Wait(0.02f);
        Assert.True(Object("OkButton").GetComponent<Button>().interactable);
        Find<Loading>().PrivacyLink();
        Assert.Contains("OpenURL https://studio.example/privacy-policy/", Log.ToString());

        Find<Loading>().LoadGameFromButton();
        Assert.False(Active("PrivacyPanel"));
        Assert.True(Active("LoadingPanel"));
        // 1.9 and then 2.1 seconds bracket the two-second point at which the tap button appears.
        Wait(1.9f);
        Assert.False(Active("TapButton"));
        Wait(0.2f);
        Assert.True(Active("TapButton"));
        Find<Loading>().LoadGameOnTap();
        Wait(0.02f);
        Assert.Equal(1, Application.loadedLevel);

        Launch(0);
        Wait(2.1f);
        Assert.False(Active("PrivacyPanel"));
        Assert.True(Active("LoadingPanel"));
        Wait(2.1f);
        Assert.True(Active("TapButton"));
    }

    [Fact]
    public void Job02_SplashLoadsTheMenuAfterFourSeconds()
    {
        Launch(0, true);
        Wait(3.9f);
        Assert.Equal(0, Application.loadedLevel);
        Wait(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }
}
