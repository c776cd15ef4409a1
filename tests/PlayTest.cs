using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays a fresh run of the example, with a save folder of its own, and reads what it printed.
public abstract class PlayTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter printed = new StringWriter();

    protected PlayTest()
    {
        NewRun();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        QualitySettings.SetQualityLevel(0, false);
        ConsoliAds.Instance.rewardedVideoReady = true;
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Console.SetOut(printed);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(Application.persistentDataPath, true);
    }

    // What a new start of the program finds: no objects, only the save file.
    protected static void NewRun() => Engine.objects.ToList().ForEach(UnityEngine.Object.Destroy);

    protected string Printed => printed.ToString();

    protected static void Play(params string[] lines)
    {
        foreach (string line in lines) Game.Command(line);
    }

    protected static T Get<T>() => Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    protected static bool Shown(string name) => Engine.objects.First(o => o.name == name).activeInHierarchy;

    // From the main menu into a level, with every level unlocked.
    protected static void StartLevel(int level)
    {
        Game.Start();
        SingletonClass.instance.data.unlocklevel = 10;
        Play("click Play", "wait 1", "click Select", "click Level" + level, "wait 2");
    }
}
