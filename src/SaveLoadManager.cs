/*
 * Stores GameData as JSON in playerinfo.dat under Application.persistentDataPath and reads it back
 * or deletes it. A default copy is written only when no file exists yet.
 */
using UnityEngine;
using System.IO;
using AssemblyCSharp;
public static class SaveLoadManager 
{

    public static void Savedata(GameData data )
    {

        // Replaces any existing file with the full JSON of data.
        File.WriteAllText(Application.persistentDataPath + "/playerinfo.dat", JsonUtility.ToJson(data));





    }


    /// <summary>
    /// Writes the file only when none exists, so existing progress is never overwritten. Intilize
    /// runs before the data is serialized, so the file holds the starting values.
    /// </summary>
    public static void SaveDefaultData(GameData data)
    {

        if (!File.Exists(Application.persistentDataPath + "/playerinfo.dat"))
        {
            data.Intilize();
            File.WriteAllText(Application.persistentDataPath + "/playerinfo.dat", JsonUtility.ToJson(data));
            Debug.Log("default data saved");
        }

       


       



    }
    public static GameData Loaddata()
    {
        if (File.Exists(Application.persistentDataPath + "/playerinfo.dat"))
        {
            string json = File.ReadAllText(Application.persistentDataPath + "/playerinfo.dat");

            GameData data = new GameData();

            try
            {
                // JsonUtility throws ArgumentException on text that is not valid JSON. That case
                // and a missing file both return null, so callers must check for null.
                data = JsonUtility.FromJson<GameData>(json);
            }
            catch (System.ArgumentException)
            {
                Debug.LogError("Saved data could not be read");
                return null;
            }



            return data;




        }

        Debug.LogError("NO data file saved");
        return null;


    }

    public static void Deletesaves()
    {
        // A missing file is skipped, so calling this with no save present does nothing.
        if (File.Exists(Application.persistentDataPath + "/playerinfo.dat"))
        {
            File.Delete(Application.persistentDataPath + "/playerinfo.dat");

        }
    }
}
