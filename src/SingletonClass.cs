using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// Holds the saved GameData across scenes. Only the first copy lasts; later copies destroy
/// themselves.
/// </summary>
public class SingletonClass : MonoBehaviour
{

    public static SingletonClass instance;
    public GameData data;

    private void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
            SaveLoadManager.SaveDefaultData(new GameData());
            data = SaveLoadManager.Loaddata();
            // A missing or damaged file gives null, so the game goes on with the starting values.
            if (data == null)
            {
                data = new GameData();
                data.Intilize();
            }
        }
        else if (instance != this)
        {
            Destroy(this.gameObject);
        }
    }

    private void OnApplicationQuit()
    {
        SaveLoadManager.Savedata(data);
    }
}
