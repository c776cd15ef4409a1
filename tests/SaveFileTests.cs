using System;
using System.IO;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

// The save file, through SaveLoadManager as SingletonClass uses it.
public class SaveFileTests : IDisposable
{
    readonly string file;

    public SaveFileTests()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        file = Application.persistentDataPath + "/playerinfo.dat";
    }

    public void Dispose() => Directory.Delete(Application.persistentDataPath, true);

    [Fact]
    public void DefaultIsWrittenOnceWithStartingValuesAndNeverOverwritesProgress()
    {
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
        File.WriteAllText(file, "{\"unlocklevel\":");
        Assert.Null(SaveLoadManager.Loaddata());
        SaveLoadManager.Deletesaves();
        Assert.False(File.Exists(file));
    }
}
