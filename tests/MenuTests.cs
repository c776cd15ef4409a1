/*
 * Drives the main menu through Game.Start and scripted Play commands, then checks the printed log,
 * PlayerPrefs, audio volume, quality level and which objects are shown. Each test starts from the
 * reset state that PlayTest builds: empty prefs, volume 1, quality 0 and a rewarded video ready.
 */
using UnityEngine;
using Xunit;

// The main menu.
public class MenuTests : PlayTest
{
    [Fact]
    public void OpeningShowsAdsAndAppliesTheSavedSound()
    {
        // A "sound" pref of 1 means muted, so the saved value must bring the volume to 0 as soon
        // as the menu opens.
        PlayerPrefs.SetInt("sound", 1);
        Game.Start();
        Assert.Contains("ad: interstitial 0", Printed);
        Assert.Contains("ad: banner shown", Printed);
        Assert.Equal(0, AudioListener.volume);
    }

    [Theory]
    [InlineData("InApp")]
    [InlineData("AddSession")]
    public void BoughtOrSkippedAdsAreNotShown(string pref)
    {
        // Either pref alone at 1 must suppress both the interstitial and the banner.
        PlayerPrefs.SetInt(pref, 1);
        StartLevel(1);
        // Pausing inside the level adds one more point where an ad could be printed.
        Play("click Pause");
        Assert.DoesNotContain("interstitial", Printed);
        Assert.DoesNotContain("banner shown", Printed);
    }

    [Fact]
    public void SoundButtonsSwapAndSetTheVolume()
    {
        Game.Start();
        Play("click SoundOff");
        // After SoundOff the pref is 1, the volume is 0 and only SoundOn is visible, so the two
        // buttons swap places.
        Assert.Equal((1, 0f, true, false), (PlayerPrefs.GetInt("sound"), AudioListener.volume, Shown("SoundOn"), Shown("SoundOff")));
        Play("click SoundOn");
        Assert.Equal((0, 1f, false, true), (PlayerPrefs.GetInt("sound"), AudioListener.volume, Shown("SoundOn"), Shown("SoundOff")));
    }

    [Fact]
    public void PlayShowsLoadingThenOpensThePickerAfterASecond()
    {
        Game.Start();
        // After 0.9 s the scene is still MainMenu with the loading object shown. The next 0.1 s
        // brings the total to 1 s, which is when the picker opens.
        Play("click Play", "wait 0.9");
        Assert.Equal(("MainMenu", true), (Engine.scene, Get<Mainmenu>().Loading.activeSelf));
        Play("wait 0.1");
        Assert.Equal("PlayerSelection", Engine.scene);
    }

    [Fact]
    public void AQualityButtonOnTheOpenSettingsPanelSetsTheLevelAndClosesIt()
    {
        Game.Start();
        // With the settings panel closed, High leaves the level at the 0 that PlayTest set. Only
        // once the panel is open does it apply level 2 and close the panel.
        Play("click High");
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Play("click Settings");
        Assert.True(Shown("SettingPannel"));
        Play("click High");
        Assert.Equal((2, false), (QualitySettings.GetQualityLevel(), Shown("SettingPannel")));
    }

    [Fact]
    public void RateUsAsksForAReviewAndMoreAppsOpensTheNetworksPage()
    {
        Game.Start();
        Play("click RateUs", "click MoreApps");
        Assert.Contains("review prompt", Printed);
        // The expected link is read from ConsoliAds rather than written out, so the test follows
        // whatever URL it returns.
        Assert.Contains("open URL: " + ConsoliAds.Instance.MoreFunURL(), Printed);
    }

    [Fact]
    public void RemoveAdsAndRestoreAskTheBillingControllerAndStayUnpaid()
    {
        Game.Start();
        Play("click RemoveAds", "click Restore");
        Assert.Contains("purchase: product 0 not paid", Printed);
        Assert.Contains("restore: no purchases to restore", Printed);
        // Neither a failed purchase nor an empty restore may mark the app as bought.
        Assert.Equal(0, PlayerPrefs.GetInt("InApp"));
    }

    [Fact]
    public void NoAdsPlaysAVideoThenHidesTheBanner()
    {
        Game.Start();
        Play("click NoAds");
        // AddSession is set the moment NoAds is clicked, but the banner is only hidden after the 1
        // s wait.
        Assert.Equal(1, PlayerPrefs.GetInt("AddSession"));
        Play("wait 1");
        Assert.Contains("ad: banner hidden", Printed);
    }

    [Fact]
    public void NoAdsWithoutAVideoShowsAnAlert()
    {
        // This must be set before Game.Start, and PlayTest sets it back to true for each test.
        ConsoliAds.Instance.rewardedVideoReady = false;
        Game.Start();
        Play("click NoAds", "wait 1");
        Assert.Contains("Rewarded Video Not Available", Printed);
        Assert.DoesNotContain("banner hidden", Printed);
    }
}
