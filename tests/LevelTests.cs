/*
 * Each test calls StartLevel with a level number, feeds Play lines in the console program's
 * command syntax (click, wait, kill, hurt) and reads Printed for what was written. The assertions
 * then check scene, time scale, texts and visibility after exact amounts of simulated time, so the
 * numbers in the waits pin down the intro length, the countdown, the delay before completion and
 * what pausing and dying freeze.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// A hunting level.
public class LevelTests : PlayTest
{
    /// <summary>
    /// Read afresh on every use, so after Replay it gives whatever Gamepaly.instance holds at that
    /// moment.
    /// </summary>
    static Gamepaly Level => Gamepaly.instance;

    [Fact]
    public void ALevelSetsUpItsMissionAndStartsTheCountdownAfterTheIntro()
    {
        StartLevel(2);
        // Of the sixteen animals, level 2 must show exactly one Elephent and one Lion, listed in
        // creation order.
        Assert.Equal(new[] { "Elephent", "Lion" }, Engine.objects.Where(o => Game.Kinds.Contains(o.name) && o.activeInHierarchy).Select(o => o.name));
        Assert.Equal((true, true, false, "1/", "1/"), (Level.Elephentimage.activeSelf, Level.LionImage.activeSelf,
            Level.StagImage.activeSelf, Level.TotalElephentMission.text, Level.TotalLionMission.text));
        Assert.Equal(Level.DinosaurPos[1].position, Level.Player.position);
        Assert.Contains("ad: banner hidden", Printed);
        // Together these waits fix when the intro ends: at 4.9 s the popup still shows and the
        // clock reads 200, at 5.1 s the popup is gone and it reads 199.
        Play("wait 4.9");
        Assert.Equal(("200", true), (Level.timetext.text, Level.PopUpScreen.activeSelf));
        Play("wait 0.2");
        Assert.Equal(("199", false), (Level.timetext.text, Level.PopUpScreen.activeSelf));
    }

    [Fact]
    public void MeetingEveryTargetCompletesTheLevelTwoSecondsLater()
    {
        StartLevel(2);
        Play("kill Elephent");
        Assert.Equal("1", Level.ElephentCountText.text);
        Assert.Contains("sound: hitSound", Printed);
        // After the last kill, 1.9 s still finds GamePlay and 2.0 s finds GameOver, which pins the
        // two-second delay.
        Play("kill Lion", "wait 1.9");
        Assert.Equal("GamePlay", Engine.scene);
        Play("wait 0.1");
        Assert.Equal(("GameOver", "levelcomplete"), (Engine.scene, PlayerPrefs.GetString("GameOver")));
    }

    [Fact]
    public void TheCountdownEndsTheLevelAtZero()
    {
        StartLevel(1);
        Play("wait 103.9");
        Assert.Equal("1", Level.timetext.text);
        Play("wait 0.1");
        Assert.Equal(("GameOver", "timeup"), (Engine.scene, PlayerPrefs.GetString("GameOver")));
    }

    [Fact]
    public void DeathFreezesTheGameAndTheVideoRestoresHealth()
    {
        StartLevel(1);
        // The wait gives dianasourCOntroller.Update a frame to notice zero health; after only half
        // a hit the game keeps running.
        Play("hurt 0.5", "wait 0.1");
        Assert.Equal((1f, false), (Time.timeScale, Level.healthAddedDialouge.activeSelf));
        Play("hurt 0.5", "wait 0.1");
        Assert.Equal((0f, true, false), (Time.timeScale, Level.healthAddedDialouge.activeSelf, Level.Controls.activeSelf));
        // Time is frozen here, yet each frame still runs Update, and ConsoliAds completes the
        // rewarded video within the click.
        Play("click Yes", "wait 1");
        Assert.Equal((1f, 1f, false, true, false), (Time.timeScale, Level.dinasurhealth.fillAmount,
            Level.healthAddedDialouge.activeSelf, Level.Controls.activeSelf, dianasourCOntroller.instance.Death));
    }

    [Fact]
    public void WithoutAVideoTheAlertShowsAndHealthStaysAtZero()
    {
        ConsoliAds.Instance.rewardedVideoReady = false;
        StartLevel(1);
        Play("hurt 1", "wait 0.1", "click Yes", "wait 1");
        Assert.Contains("Rewarded Video Not Available", Printed);
        Assert.Equal(0f, Level.dinasurhealth.fillAmount);
    }

    [Fact]
    public void DecliningTheVideoFailsTheLevel()
    {
        StartLevel(1);
        Play("hurt 1", "wait 0.1", "click No");
        Assert.Equal(("GameOver", "levelfailed", 1f), (Engine.scene, PlayerPrefs.GetString("GameOver"), Time.timeScale));
    }

    [Fact]
    public void PauseFreezesTheCountdownUntilResume()
    {
        StartLevel(1);
        // 5.1 s takes the clock from 100 to 99; the three paused seconds must not move it, and one
        // resumed second takes it to 98.
        Play("wait 5.1", "click Pause", "wait 3");
        Assert.Equal(("99", 0f, true), (Level.timetext.text, Time.timeScale, Level.PauseDialouge.activeSelf));
        Assert.Contains("ad: interstitial 3", Printed);
        Play("click Resume", "wait 1");
        Assert.Equal(("98", 1f, false), (Level.timetext.text, Time.timeScale, Level.PauseDialouge.activeSelf));
    }

    [Fact]
    public void ReplayRestartsTheLevelAndMenuOpensTheMainMenu()
    {
        StartLevel(1);
        Play("wait 6.1", "click Pause", "click Replay");
        Assert.Equal(("GamePlay", "100", 1f), (Engine.scene, Level.timetext.text, Time.timeScale));
        Play("click Pause", "click Menu");
        Assert.Equal(("MainMenu", 1f), (Engine.scene, Time.timeScale));
    }

    [Fact]
    public void AttackPressAndReleaseSetTheFlagAndPlayTheSound()
    {
        StartLevel(1);
        Play("click AttackDown");
        Assert.True(dianasourCOntroller.instance.animator.GetBool("attack"));
        Play("click AttackUp");
        Assert.False(dianasourCOntroller.instance.animator.GetBool("attack"));
        Assert.Contains("sound: attackSound", Printed);
    }

    [Fact]
    public void OneLoaderLastsAcrossScenes()
    {
        StartLevel(1);
        Play("click Pause", "click Menu");
        // After returning to MainMenu, only one object may carry a LoadingManager.
        Assert.Single(Engine.objects, o => o.GetComponent<LoadingManager>() != null);
        LoadingManager.instance.LoadingFun();
        Assert.True(LoadingManager.instance.Loading.activeSelf);
    }
}
