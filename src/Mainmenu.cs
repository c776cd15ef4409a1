/*
 * Main menu screen. Awake shows an interstitial and a banner unless the InApp or AddSession
 * preference is set, and Start applies the stored sound setting. The public methods serve the menu
 * buttons. NoAddSession sets AddSession to 1, which suppresses the ads checked here and in the
 * gameplay and level-select scripts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using AssemblyCSharp;
public class Mainmenu : MonoBehaviour
{
    public string RateUs;

    public string MoreApps;
    public string Levelname;
    public GameObject Loading;

    public GameObject SoundOnBut;
    public GameObject soundoffBut;
     public GameObject SettingPannel;

    private void Awake()
    {
        
   
            if (PlayerPrefs.GetInt("InApp") == 0)
            {
                if (PlayerPrefs.GetInt("AddSession") == 0)
                {
                    ConsoliAds.Instance.ShowInterstitial(0);
                   
                    ConsoliAds.Instance.ShowBanner(0);


                }
                else
                {
                    Debug.Log("No Add for this Session");
                }


            }
       
    

        
     
    }
    void Start()
    {
        // Keeps the screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The sound preference is 0 for on and 1 for off. A missing key reads as 0, so sound
        // starts on; any other value leaves the volume as it was.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.volume = 1;
        }

        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.volume = 0;
        }
    }

   //////////////////Sound Button/////////////////
    public void soundon()
    {

       
        PlayerPrefs.SetInt("sound", 0);
        AudioListener.volume = 1;
        SoundOnBut.SetActive(false);
        soundoffBut.SetActive(true);

    }
    //////////sound Off Button//////////
    public void soundoff()
    {
        PlayerPrefs.SetInt("sound", 1);
        AudioListener.volume = 0;
        SoundOnBut.SetActive(true);
        soundoffBut.SetActive(false);
    }
    //////////Rate Us Button/////////
    public void RateusFun()
    {

        SoundManager.instance.buttonclickSound();
        NPBinding.Utility.RateMyApp.AskForReviewNow();

    }
    //////////More Game Button with Link////////

    public void MoreAppsFun()
    {

        SoundManager.instance.buttonclickSound();
        Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
    }
    /////////////////PlayFun Button/////////////
    public void PlayFun()
    {
        SoundManager.instance.buttonclickSound();
        Loading.SetActive(true);
        Invoke("playwait", 1);

    }
    public void LoadingFun()
    {
        Loading.SetActive(true);
    }

    /// <summary>
    /// Called one second after PlayFun through Invoke, so the loading panel is visible before the
    /// asynchronous load of Levelname begins.
    /// </summary>
    public void playwait()
    {
        SceneManager.LoadSceneAsync(Levelname);
    }
   /////////////////////Quality Setting////////////////////
    public void QualitySetting(int num)
    {
        SoundManager.instance.buttonclickSound();
        // num is a quality level index. Passing false skips expensive changes such as
        // anti-aliasing when switching.
        QualitySettings.SetQualityLevel(num, false);
        SettingPannel.SetActive(false);
    }
    public void SettingButton()
    {
        SoundManager.instance.buttonclickSound();
        SettingPannel.SetActive(true);
    }
 

    public void removeadds()
    {
        GSF_InAppController.Instance.BuyInAppProduct(0);
    }
    public void restore()
    {
        GSF_InAppController.Instance.RestorePurchases();
    }
    /// <summary>
    /// AddSession is stored as 1 at once, before the video plays and even when none is available.
    /// RewardedVideoCompleted writes it again and hides the banner.
    /// </summary>
    public void NoAddSession()
    {
        ShowRewardedVideo();
        PlayerPrefs.SetInt("AddSession", 1);
    }
    public void ShowRewardedVideo()
    {
        StartCoroutine(CheckRewardedVideo());

    }


    void RewardedVideoCompleted()
    {
        Debug.Log("Video Complete !");
        PlayerPrefs.SetInt("AddSession", 1);
        ConsoliAds.Instance.HideBanner();
    }

    IEnumerator CheckRewardedVideo()
    {
        print("VideoPlay");
        yield return new WaitForSeconds(1);
        print("VideoPlay333");
        // Uses placement 3, the same placement Gamepaly uses for its revive video.
        if (ConsoliAds.Instance.IsRewardedVideoAvailable(3))
        {
            ConsoliAds.Instance.ShowRewardedVideo(3);
        }
        else
        {
            NPBinding.UI.ShowAlertDialogWithSingleButton("Alert", " Rewarded Video Not Available !", "Ok");

        }
    }

    /// <summary>
    /// Unsubscribed in OnDisable, so the handler stops once this menu is disabled or destroyed.
    /// </summary>
    void OnEnable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent += RewardedVideoCompleted;
    }
    void OnDisable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= RewardedVideoCompleted;
    }
}
