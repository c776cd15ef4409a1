/*
 * Level-select screen. It enables the buttons for levels already unlocked in the saved data. When
 * a level is picked, it stores the number in CurrentLevel on the static instance that the gameplay
 * scene reads, then loads GamePlay after a two-second delay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{

   public static LevelSelection instance;
    [HeaderAttribute("For LevelLocking")]
    public int CurrentLevel;
    public bool Locked;
    public Button[] TotalLevls;
    public string PreviousLevelName;
    public GameObject loading;
    int UnlockLevels = 1;
    public int UNlocklevel
    {
        get
        {
            return UnlockLevels;
        }
        set
        {
            UnlockLevels = value;
        }

    }
   
    void Awake()
    {
       
        
        // Only the first LevelSelection to wake becomes instance; later ones leave it unchanged.
        if (instance == null)
        {
            instance = this;

        }
        if (PlayerPrefs.GetInt("InApp") == 0 && PlayerPrefs.GetInt("AddSession") == 0)
        {
            Debug.Log(" Add active");
            ConsoliAds.Instance.ShowInterstitial(1);
        }
    }

    void Start()
    {
      
        // Locking every button first and then running unlocking leaves only the unlocked levels
        // interactable, so this order matters.
        if (Locked)
        {
            for (int k = 0; k < TotalLevls.Length; k++)
            {
                TotalLevls[k].interactable = false;
            }
           

        }
        unlocking();
    }
    public  void unlocking()
    {
        // Stops at the smaller of the saved unlock count and the button count. With unlocklevel at
        // 3, buttons 0 to 2 become interactable, their first child is scaled to zero and each
        // button grows to 1.2.
        for (int k = 0; k < SingletonClass.instance.data.unlocklevel && k < TotalLevls.Length; k++)
        {
           
            TotalLevls[k].interactable = true;
            TotalLevls[k].transform.GetChild(0).localScale = new Vector3(0, 0, 0);
            TotalLevls[k].transform.localScale = new Vector3(1.2f, 1.2f, 0);
        }

    }
    public void playlevel(int level)
    {
       
           SoundManager.instance.buttonclickSound();
            CurrentLevel = level;
        loading.SetActive (true);
        if (PlayerPrefs.GetInt("InApp") == 0 && PlayerPrefs.GetInt("AddSession") == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(2);
            ConsoliAds.Instance.LoadNativeAd(2);
        }
        // Delays the scene load by two seconds of scaled time while the loading panel shows.
        Invoke("loadingdelay", 2);

    }

    public void PreviousScene()
    {
        SoundManager.instance.buttonclickSound();
        SceneManager.LoadScene(PreviousLevelName);
    }
    public void loadingdelay()
    {
        SceneManager.LoadScene("GamePlay");
    }
}
