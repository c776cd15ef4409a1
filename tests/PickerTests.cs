/*
 * Reaches the character picker with Play plus a 1 s wait, and the level picker with Select. It
 * checks cycling, locking, level unlock state and the timing of each scene change.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The character and level pickers.
public class PickerTests : PlayTest
{
    [Fact]
    public void ArrowsCycleOneCharacterAndSelectStoresIt()
    {
        Game.Start();
        Play("click Play", "wait 1", "click Left");
        // Three characters, with Left from the first wrapping to the third (index 2). The two
        // Right clicks then go 2 → 0 → 1, which is why the stored choice is 1.
        Assert.Equal(new[] { false, false, true }, Get<PlayerSelection>().TotalPlayers.Select(p => p.activeSelf));
        Play("click Right", "click Right", "click Select");
        Assert.Equal(("LevelSelection", 1), (Engine.scene, SingletonClass.instance.data.SecletedCar));
    }

    [Fact]
    public void ALockedCharacterOpensTheBuyDialog()
    {
        Game.Start();
        Play("click Play", "wait 1");
        // Sets the lock flag directly instead of going through saved data.
        Get<PlayerSelection>().PlayerLocked = true;
        Play("click Select");
        // A locked Select stays on the picker, opens the buy dialog and disables the select
        // button.
        Assert.Equal(("PlayerSelection", true, false), (Engine.scene, Shown("BuyDialouge"), Get<PlayerSelection>().selectbutton.interactable));
    }

    [Fact]
    public void OnlyUnlockedLevelsPlayAndOpenGamePlayAfterTwoSeconds()
    {
        Game.Start();
        // With unlocklevel 2, levels 1 and 2 are interactable and level 3 is not.
        SingletonClass.instance.data.unlocklevel = 2;
        Play("click Play", "wait 1", "click Select");
        Assert.Contains("ad: interstitial 1", Printed);
        var levels = Get<LevelSelection>();
        Assert.Equal(new[] { true, true, false }, levels.TotalLevls.Take(3).Select(b => b.interactable));
        // The unlocked level 2 has its first child scaled to 0 and is itself enlarged to 1.2,
        // while the locked level 3 keeps its first child at scale 1.
        Assert.Equal((0f, 1.2f, 1f), (levels.TotalLevls[1].transform.GetChild(0).localScale.x,
            levels.TotalLevls[1].transform.localScale.x, levels.TotalLevls[2].transform.GetChild(0).localScale.x));
        // Clicking a locked level does nothing, so no loading object appears.
        Play("click Level3");
        Assert.False(levels.loading.activeSelf);
        // At 1.9 s the picker is still open with loading shown. Another 0.1 s makes 2 s and opens
        // GamePlay.
        Play("click Level2", "wait 1.9");
        Assert.Equal((2, true, "LevelSelection"), (levels.CurrentLevel, levels.loading.activeSelf, Engine.scene));
        Play("wait 0.1");
        Assert.Equal("GamePlay", Engine.scene);
    }

    [Fact]
    public void BackOpensThePreviousScene()
    {
        Game.Start();
        Play("click Play", "wait 1", "click Select", "click Back");
        Assert.Equal("PlayerSelection", Engine.scene);
    }
}
