/*
 * Exercises SaveLoadManager directly against the temporary folder that PlayTest assigns to each
 * test. It also runs a whole session through Game.Main with commands fed in on standard input.
 */
using System;
using System.IO;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

// The save file, through SaveLoadManager as SingletonClass uses it, and through a whole run.
public class SaveFileTests : PlayTest
{
    /// <summary>
    /// The path lies under persistentDataPath, so each test reads and writes only its own temporary
    /// copy.
    /// </summary>
    static string file => Application.persistentDataPath + "/playerinfo.dat";

    [Fact]
    public void DefaultIsWrittenOnceWithStartingValuesAndNeverOverwritesProgress()
    {
        // The first default save writes the starting unlocklevel of 1. A later default save must
        // leave the 5 and 2 from Savedata intact.
        SaveLoadManager.SaveDefaultData(new GameData());
        Assert.Equal(1, SaveLoadManager.Loaddata().unlocklevel);

        SaveLoadManager.Savedata(new GameData { unlocklevel = 5, SecletedCar = 2 });
        SaveLoadManager.SaveDefaultData(new GameData());
        GameData loaded = SaveLoadManager.Loaddata();
        Assert.Equal((5, 2), (loaded.unlocklevel, loaded.SecletedCar));
    }

    [Fact]
    public void MissingOrDamagedFileGivesNullAndDeletesavesRemovesIt()
    {
        Assert.Null(SaveLoadManager.Loaddata());
        // A truncated JSON file must make Loaddata return null instead of throwing.
        File.WriteAllText(file, "{\"unlocklevel\":");
        Assert.Null(SaveLoadManager.Loaddata());
        SaveLoadManager.Deletesaves();
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void ARunSavesOnQuitAndTheNextRunLoadsIt()
    {
        // Main reads these lines as commands. Right from the first character selects index 1, and
        // the test expects Main to return and save after the last line.
        Console.SetIn(new StringReader("click Play\nwait 1\nclick Right\nclick Select\n"));
        Game.Main();
        // Destroys only the objects and leaves the file, so Start must take the values from disk.
        NewRun();
        Game.Start();
        Assert.Equal((1, 1), (SingletonClass.instance.data.unlocklevel, SingletonClass.instance.data.SecletedCar));
    }

    [Fact]
    public void ADamagedSaveStartsTheGameWithStartingValues()
    {
        // A file that is not JSON makes the game start with unlocklevel 1, as on a first run.
        File.WriteAllText(file, "not json");
        Game.Start();
        Assert.Equal(1, SingletonClass.instance.data.unlocklevel);
    }
}
