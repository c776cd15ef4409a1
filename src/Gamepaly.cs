/*
 * Runs one gameplay level whose number is read from LevelSelection.instance.CurrentLevel. Awake
 * sets the countdown through LevelTime, switches on that level's animals and mission icons, and
 * writes the per-species kill targets. Start moves the player to the level's spawn point and
 * subscribes to two EventManager events. Each animalkill event raises the named species counter;
 * once every counter the level checks equals its target, levelcomplete stores "levelcomplete"
 * under the GameOver preference and loads the GameOver scene two seconds later. Popup hides the
 * intro screen after five seconds and then calls timefun every second, which ends the level as
 * "timeup" at zero. A DinoKill event with the health bar empty pauses the game. healthYes and
 * healthNo then either try a rewarded video that refills health or fail the level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
public class Gamepaly : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake and used by the event listeners below, and by other scripts, to reach this
    /// level's controller. It points at the last Gamepaly whose Awake ran.
    /// </summary>
    public static Gamepaly instance;

    public Transform bloodpos;
    /// <summary>
    /// True between AttackDownFun and AttackUpFun, that is, while the attack input is held down.
    /// </summary>
    public bool IsAtttacking;
    public GameObject bloodimage;
    /// <summary>
    /// Health bar whose fillAmount stands for the dinosaur's health. The DinoKill listener acts
    /// only when it is exactly 0, and RewardedVideoCompleted refills it to 1.
    /// </summary>
    public Image dinasurhealth;
    /// <summary>
    /// Kills per species in the current level. The animalkill listener raises each by one, and each
    /// is compared with the matching Total...No target.
    /// </summary>
    public int ElephentCount;
    public int LionCount;
    public int BearCount;
    public int TigerCount;
    public int RhinoCount;
    public int HipoCount;
    public int StagCount;
    public int CowCount;
    /// <summary>
    /// Kill targets per species, set in Awake for the species the current level uses. Species the
    /// level does not use keep their Inspector values and are never checked for that level.
    /// </summary>
    public int TotalElephentNo;
    public int TotalLionNo;
    public int TotalBearNo;
    public int TotalTigerNo;
    public int TotalRhinoNo;
    public int TotalHipoNo;
    public int TotalStagNo;
    public int TotalCowNo;
    
    /// <summary>
    /// Show the running kill count for each species and are rewritten whenever that species'
    /// counter changes.
    /// </summary>
    public Text ElephentCountText;
    public Text LionCountText;
    public Text BearCountText;
    public Text TigerCountText;
    public Text RhinoCountText;
    public Text HipoCountText;
    public Text StagCountText;
    public Text CowCountText;
    /// <summary>
    /// Receive the target followed by a slash in Awake, for example "2/" for the two elephants of
    /// level 5.
    /// </summary>
    public Text TotalElephentMission;
    public Text TotalLionMission;
    public Text TotalBearMission;
    public Text TotalTigerMission;
    public Text TotalRhinoMission;
    public Text TotalHipoMission;
    public Text TotalStagMission;
    public Text TotalCowMission;

    /// <summary>
    /// Spawn transforms indexed by level minus one, so level 1 uses element 0 and ten levels need
    /// at least ten entries.
    /// </summary>
    public Transform[] DinosaurPos;
    public GameObject Elephentimage;
    public GameObject LionImage;
    public GameObject BearImage;
    public GameObject TigerImage;
    public GameObject RhinoImage;
    public GameObject HipoImage;
    public GameObject StagImage;
    public GameObject CowImage;

   
    public Transform Player;
    /// <summary>
    /// Slots for the mission icons. Each level places its icons in slots 0, 1, 2 and so on, in the
    /// order they appear in its Awake branch.
    /// </summary>
    public Transform[] AnimalImagePos;
  
    /// <summary>
    /// Animal objects switched on per level by fixed index in Awake. Every index used there must
    /// exist in the array, or SetActive is never reached and an IndexOutOfRangeException is thrown.
    /// </summary>
    public GameObject[] Animals;
    public GameObject PauseDialouge;
    public GameObject PopUpScreen;
    public GameObject healthAddedDialouge;
    public GameObject Controls;
    public Text popupTimetext;
  
    /// <summary>
    /// Seconds left, set by LevelTime and lowered by one on each timefun call.
    /// </summary>
    public int time;
    public Text timetext;
 
    /// <summary>
    /// Runs before Start, so the targets and the time are in place before any kill event can arrive
    /// or the timer can tick.
    /// </summary>
    private void Awake()
    {
        // Must come before the two text writes, which display the value LevelTime chose.
        LevelTime();
        timetext.text = time.ToString();
        instance = this;

        // With the InApp preference at 0, the banner and native ad are hidden during play. Any
        // other value skips both calls.
        if (PlayerPrefs.GetInt("InApp") == 0)
        {
            ConsoliAds.Instance.HideBanner();
            ConsoliAds.Instance.HideNativeAd();
        }
        
        popupTimetext.text = time.ToString();
      
        // Only levels 1 to 10 have a branch. Any other level turns on no animals, sets no targets
        // and can never match a completion check in Start.
        if (LevelSelection.instance.CurrentLevel == 1)
        {
            Animals[6].SetActive(true);
            StagImage.SetActive(true);
            StagImage.transform.position = AnimalImagePos[0].position;
            TotalStagNo = 1;
            TotalStagMission.text = TotalStagNo.ToString()+"/";
        }
        else if (LevelSelection.instance.CurrentLevel == 2)
        {
            Animals[0].SetActive(true);
            Animals[1].SetActive(true);
            Elephentimage.SetActive(true);
            LionImage.SetActive(true);
            Elephentimage.transform.position = AnimalImagePos[0].position;
            LionImage.transform.position = AnimalImagePos[1].position;
            TotalElephentNo = 1;
            TotalLionNo = 1;
            TotalElephentMission.text = TotalElephentNo.ToString()+"/";
            TotalLionMission.text = TotalLionNo.ToString()+"/";
        }
        else if (LevelSelection.instance.CurrentLevel == 3)
        {
          
            Animals[1].SetActive(true);
            Animals[2].SetActive(true);
            LionImage.SetActive(true);
            BearImage.SetActive(true);
            LionImage.transform.position = AnimalImagePos[0].position;
            BearImage.transform.position = AnimalImagePos[1].position;
            TotalLionNo = 1;
            TotalBearNo = 1;
            TotalLionMission.text = TotalLionNo.ToString()+"/";
            TotalBearMission.text = TotalBearNo.ToString()+"/";
        }
        else if (LevelSelection.instance.CurrentLevel == 4)
        {
            
            Animals[3].SetActive(true);
            Animals[4].SetActive(true);
            Animals[5].SetActive(true);
            TigerImage.SetActive(true);
            RhinoImage.SetActive(true);
            HipoImage.SetActive(true);
            TigerImage.transform.position = AnimalImagePos[0].position;
            RhinoImage.transform.position = AnimalImagePos[1].position;
            HipoImage.transform.position = AnimalImagePos[2].position;
            TotalTigerNo = 1;
            TotalRhinoNo = 1;
            TotalHipoNo = 1;
            TotalTigerMission.text = TotalTigerNo.ToString()+"/";
            TotalRhinoMission.text = TotalRhinoNo.ToString()+"/";
            TotalHipoMission.text = TotalHipoNo.ToString()+"/";
        }

        else if (LevelSelection.instance.CurrentLevel == 5)
        {
           
            Animals[0].SetActive(true);
            Animals[8].SetActive(true);
            Animals[1].SetActive(true);
            Animals[6].SetActive(true);
            Elephentimage.SetActive(true);
            LionImage.SetActive(true);
            StagImage.SetActive(true);
            Elephentimage.transform.position = AnimalImagePos[0].position;
            LionImage.transform.position = AnimalImagePos[1].position;
            StagImage.transform.position = AnimalImagePos[2].position;
            // Level 5 needs two elephants, so ElephentCount must reach 2 before this level's
            // completion check can pass.
            TotalElephentNo = 2;
            TotalLionNo = 1;
            TotalStagNo = 1;
            TotalElephentMission.text = TotalElephentNo.ToString()+"/";
            TotalLionMission.text = TotalLionNo.ToString()+"/";
            TotalStagMission.text = TotalStagNo.ToString()+"/";
        }
        else if (LevelSelection.instance.CurrentLevel == 6)
        {
            Animals[3].SetActive(true);
            Animals[7].SetActive(true);
            Animals[5].SetActive(true);
            Animals[11].SetActive(true);
            Animals[15].SetActive(true);
            Animals[13].SetActive(true);
            TigerImage.SetActive(true);
            CowImage.SetActive(true);
            HipoImage.SetActive(true);
            TigerImage.transform.position = AnimalImagePos[0].position;
            CowImage.transform.position = AnimalImagePos[1].position;
            HipoImage.transform.position = AnimalImagePos[2].position;
            TotalTigerNo = 2;
            TotalCowNo = 2;
            TotalHipoNo = 2;
            TotalTigerMission.text = TotalTigerNo.ToString()+"/";
            TotalCowMission.text = TotalCowNo.ToString()+"/";
            TotalHipoMission.text = TotalHipoNo.ToString()+"/";
        }
        else if (LevelSelection.instance.CurrentLevel == 7)
        {
            
            Animals[0].SetActive(true);
            Animals[1].SetActive(true);
            Animals[8].SetActive(true);
            Animals[9].SetActive(true);
            Animals[2].SetActive(true);
            Animals[6].SetActive(true);
            Elephentimage.SetActive(true);
            LionImage.SetActive(true);
            BearImage.SetActive(true);
            StagImage.SetActive(true);
            Elephentimage.transform.position = AnimalImagePos[0].position;
            LionImage.transform.position = AnimalImagePos[1].position;
            BearImage.transform.position = AnimalImagePos[2].position;
            StagImage.transform.position = AnimalImagePos[3].position;
            TotalElephentNo = 2;
            TotalLionNo = 2;
            TotalBearNo = 1;
            TotalStagNo = 1;
            TotalElephentMission.text = TotalElephentNo.ToString()+"/";
            TotalLionMission.text = TotalLionNo.ToString()+"/";
            TotalBearMission.text = TotalBearNo.ToString()+"/";
            TotalStagMission.text = TotalStagNo.ToString()+"/";
        }
        else if (LevelSelection.instance.CurrentLevel == 8)
        {
            Animals[7].SetActive(true);
            Animals[1].SetActive(true);
            Animals[2].SetActive(true);
            Animals[6].SetActive(true);
            Animals[15].SetActive(true);
            Animals[9].SetActive(true);
            Animals[10].SetActive(true);
            CowImage.SetActive(true);
            LionImage.SetActive(true);
            BearImage.SetActive(true);
            StagImage.SetActive(true);
            CowImage.transform.position = AnimalImagePos[0].position;
            LionImage.transform.position = AnimalImagePos[1].position;
            BearImage.transform.position = AnimalImagePos[2].position;
            StagImage.transform.position = AnimalImagePos[3].position;
            TotalCowNo = 2;
            TotalLionNo = 2;
            TotalBearNo = 2;
            TotalStagNo = 1;
            TotalCowMission.text = TotalCowNo.ToString()+"/";
            TotalLionMission.text = TotalLionNo.ToString()+"/";
            TotalBearMission.text = TotalBearNo.ToString()+"/";
            TotalStagMission.text = TotalStagNo.ToString()+"/";
        }
        else if (LevelSelection.instance.CurrentLevel == 9)
        {
            Animals[3].SetActive(true);
            Animals[4].SetActive(true);
            Animals[5].SetActive(true);
            Animals[7].SetActive(true);
            Animals[11].SetActive(true);
            Animals[12].SetActive(true);
            Animals[13].SetActive(true);
            Animals[15].SetActive(true);
            TigerImage.SetActive(true);
            RhinoImage.SetActive(true);
            HipoImage.SetActive(true);
            CowImage.SetActive(true);
            TigerImage.transform.position = AnimalImagePos[0].position;
            RhinoImage.transform.position = AnimalImagePos[1].position;
            HipoImage.transform.position = AnimalImagePos[2].position;
            CowImage.transform.position = AnimalImagePos[3].position;
            TotalTigerNo = 2;
            TotalRhinoNo = 2;
            TotalHipoNo = 2;
            TotalCowNo = 2;
            TotalTigerMission.text = TotalTigerNo.ToString()+"/";
            TotalRhinoMission.text = TotalRhinoNo.ToString()+"/";
            TotalHipoMission.text = TotalHipoNo.ToString()+"/";
            TotalCowMission.text = TotalCowNo.ToString()+"/";
        }
        else if (LevelSelection.instance.CurrentLevel == 10)
        {
            Animals[0].SetActive(true);
            Animals[1].SetActive(true);
            Animals[2].SetActive(true);
            Animals[6].SetActive(true);
            Animals[8].SetActive(true);
            Animals[9].SetActive(true);
            Animals[10].SetActive(true);
            Animals[14].SetActive(true);
            Elephentimage.SetActive(true);
            LionImage.SetActive(true);
            BearImage.SetActive(true);
            StagImage.SetActive(true);
            Elephentimage.transform.position = AnimalImagePos[0].position;
            LionImage.transform.position = AnimalImagePos[1].position;
            BearImage.transform.position = AnimalImagePos[2].position;
            StagImage.transform.position = AnimalImagePos[3].position;
            TotalElephentNo = 2;
            TotalLionNo = 2;
            TotalBearNo = 2;
            TotalStagNo = 2;
            TotalElephentMission.text = TotalElephentNo.ToString()+"/";
            TotalLionMission.text = TotalLionNo.ToString()+"/";
            TotalBearMission.text = TotalBearNo.ToString()+"/";
            TotalStagMission.text = TotalStagNo.ToString()+"/";
        }
        
    
    }
    /// <summary>
    /// Subscribes the level's two event listeners and places the player. The countdown does not
    /// start here but in Popup, five seconds later.
    /// </summary>
    void Start()
    {
        StartCoroutine("Popup");
       
        // Position and rotation both come from the level's spawn transform, indexed by level minus
        // one.
        Player.position = DinosaurPos[LevelSelection.instance.CurrentLevel -1].position;
        Player.rotation = DinosaurPos[LevelSelection.instance.CurrentLevel - 1].rotation;
        
        // Fires on every DinoKill event but pauses only when the health bar is fully empty. A
        // partly filled bar leaves the game running.
        EventManager.instance.DinoKill.AddListener(() =>
        {
            if (dinasurhealth.fillAmount == 0)
            {
                instance.Controls.SetActive(false);
                instance.healthAddedDialouge.SetActive(true);

                // Freezes scaled time, so WaitForSeconds waits stall until healthYes, healthNo or
                // RewardedVideoCompleted sets the scale back to 1.
                Time.timeScale = 0f;
            }
        });
        // Runs for every kill of any species on any level. The name decides which counter changes;
        // then the current level's rule decides whether the level is complete.
        EventManager.instance.animalkill.AddListener((string name) =>
        {

           

            // The hit sound plays even for names that match no species.
            SoundManager.instance.hit();
            // Names are compared exactly and case-sensitively, so events must carry these
            // spellings, such as "Elephent" and "Hipo". Any other name changes no counter.
            if (name == "Elephent")
            {
                ElephentCount++;
                ElephentCountText.text = ElephentCount.ToString();
            }
            if (name == "Lion")
            {
                LionCount++;
                LionCountText.text = LionCount.ToString();
            }
            if (name == "Bear")
            {
                BearCount++;
                BearCountText.text = BearCount.ToString();
            }
            if (name == "Tiger")
            {
                TigerCount++;
                TigerCountText.text = TigerCount.ToString();
            }
            if (name == "Rhino")
            {
                RhinoCount++;
                RhinoCountText.text = RhinoCount.ToString();
            }
            if (name == "Hipo")
            {
                HipoCount++;
                HipoCountText.text = HipoCount.ToString();
            }
            if (name == "Stag")
            {
                StagCount++;
                StagCountText.text = StagCount.ToString();
            }
            if (name == "Cow")
            {
                CowCount++;
                CowCountText.text = CowCount.ToString();
            }

            // Each level checks only its own species and uses equality, so completion fires on the
            // kill that brings the last counter to its target. On level 2, with targets of 1 and
            // 1, an elephant kill gives counts of 1 and 0 and no match. The next lion kill gives 1
            // and 1 and starts levelcomplete. Once a counter goes past its target, the check fails
            // from then on.
            if (LevelSelection.instance.CurrentLevel == 1 && StagCount == TotalStagNo)
            {
                StartCoroutine("levelcomplete");
               
            }/////////////////////// level 1
            
            
            else if (LevelSelection.instance.CurrentLevel == 2 && ElephentCount == TotalElephentNo && LionCount == TotalLionNo)
            {
                
                StartCoroutine("levelcomplete");
            }//////////////////////////// level 2
            
            
            
            else if (LevelSelection.instance.CurrentLevel == 3 && LionCount == TotalLionNo && BearCount == TotalBearNo)
            { 
                
                StartCoroutine("levelcomplete");

            }//////////////////////////// level 3
           
            else if (LevelSelection.instance.CurrentLevel == 4 && TigerCount == TotalTigerNo && RhinoCount == TotalRhinoNo && HipoCount == TotalHipoNo)
            {

                
                
                StartCoroutine("levelcomplete");
            }//////////////////////////// level 4
           
            else if (LevelSelection.instance.CurrentLevel == 5 && ElephentCount == TotalElephentNo && LionCount == TotalLionNo && StagCount == TotalStagNo)
            {

                
                
                StartCoroutine("levelcomplete");
            }//////////////////////////// level 5
            else if (LevelSelection.instance.CurrentLevel == 6 && TigerCount == TotalTigerNo && CowCount == TotalCowNo && HipoCount == TotalHipoNo)
            {

                
                
                StartCoroutine("levelcomplete");

                

            }//////////////////////////// level 6
           
            else if (LevelSelection.instance.CurrentLevel == 7 && ElephentCount == TotalElephentNo && LionCount == TotalLionNo && BearCount == TotalBearNo && StagCount == TotalStagNo)
            {

                
                StartCoroutine("levelcomplete");

            }//////////////////////////// level 7
            else if (LevelSelection.instance.CurrentLevel == 8 && CowCount == TotalCowNo && LionCount == TotalLionNo && BearCount == TotalBearNo && StagCount == TotalStagNo)
            {
                
                
                StartCoroutine("levelcomplete");

                //////////////////////////// level 8
            }
            else if (LevelSelection.instance.CurrentLevel == 9 && TigerCount == TotalTigerNo && RhinoCount == TotalRhinoNo && HipoCount == TotalHipoNo && CowCount == TotalCowNo)
            {
               
                StartCoroutine("levelcomplete");

                

            }//////////////////////////// level 9
            else if (LevelSelection.instance.CurrentLevel == 10 && ElephentCount == TotalElephentNo && LionCount == TotalLionNo && BearCount == TotalBearNo && StagCount == TotalStagNo)
            {

                
               
                StartCoroutine("levelcomplete");

                

            }//////////////////////////// level 10

           
           


        });
    }
    
  /// <summary>
  /// Pauses by zeroing the time scale and hiding the controls before showing the pause dialog. An
  /// interstitial is requested only when both InApp and AddSession are 0.
  /// </summary>
  public void pausefun()
    {
        Time.timeScale = 0f;
        Controls.SetActive(false);
        if (PlayerPrefs.GetInt("InApp") == 0 && PlayerPrefs.GetInt("AddSession") == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(3);
        }
        SoundManager.instance.buttonclickSound();
        PauseDialouge.SetActive(true);
    }
    /// <summary>
    /// Undoes pausefun: the time scale goes back to 1 and the controls become visible again.
    /// </summary>
    public void resume()
    {
       
        Time.timeScale = 1f;
        Controls.SetActive(true);
        
        SoundManager.instance.buttonclickSound();
        PauseDialouge.SetActive(false);
    }
    /// <summary>
    /// Time.timeScale is global and survives a scene load, so it is reset to 1 before GamePlay
    /// reloads. Otherwise the reloaded level would start frozen.
    /// </summary>
    public void replay()
    {
        Time.timeScale = 1f;
        SoundManager.instance.buttonclickSound();
        PauseDialouge.SetActive(false);
        SceneManager.LoadScene("GamePlay");
    }
    /// <summary>
    /// Applies the same time-scale reset as replay, then loads MainMenu.
    /// </summary>
    public void menu()
    {
       
        Time.timeScale = 1f;
        SoundManager.instance.buttonclickSound();
        PauseDialouge.SetActive(false);
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// Pressed half of the attack input: sets the flag and the animator's attack bool on
    /// dianasourCOntroller.instance.
    /// </summary>
    public void AttackDownFun()
    {
        IsAtttacking = true;
         dianasourCOntroller.instance.animator.SetBool("attack", true);
    }
    /// <summary>
    /// Released half: clears both and plays the attack sound, so the sound comes on release rather
    /// than on press.
    /// </summary>
    public void AttackUpFun()
    {
        IsAtttacking = false;
        dianasourCOntroller.instance.animator.SetBool("attack", false);
        SoundManager.instance.DinasourAttack();
    }

    /// <summary>
    /// Started by name from the animalkill listener. The two-second wait counts scaled time, so
    /// pausing during it delays the scene change.
    /// </summary>
    IEnumerator levelcomplete()
    {
        

        yield return new WaitForSeconds(2);

        // This file writes one of three values under the GameOver key: "levelcomplete", "timeup"
        // or "levelfailed".
        PlayerPrefs.SetString("GameOver", "levelcomplete");
        SceneManager.LoadScene("GameOver");
        StopCoroutine("levelcomplete");

    }
    /// <summary>
    /// Called once per second by InvokeRepeating from Popup. When time is 1, it drops to 0 and
    /// GameOver loads with "timeup"; the text is still updated in the same call.
    /// </summary>
    public void timefun()
    {
        time = time - 1;
        if (time <= 0)
        {
            PlayerPrefs.SetString("GameOver", "timeup");
            SceneManager.LoadScene("GameOver");

        }

        timetext.text = time.ToString();
    }


    /// <summary>
    /// Level 1 gets 100 seconds and levels 2 to 10 get 200. Any other level leaves time at its
    /// Inspector value.
    /// </summary>
    public void LevelTime()
    {
        switch (LevelSelection.instance.CurrentLevel)
        {
            case 1:
                {

                    time = 100;
                }
                break;

            case 2:
                {

                    time = 200;
                }
                break;

            case 3:
                {

                    time = 200;
                }
                break;
            case 4:
                {

                    time = 200;
                }
                break;
            case 5:
                {

                    time = 200;
                }
                break;
            case 6:
                {

                    time = 200;
                }
                break;
            case 7:
                {

                    time = 200;
                }
                break;
            case 8:
                {

                    time = 200;
                }
                break;
            case 9:
                {

                    time = 200;
                }
                break;
            case 10:
                {

                    time = 200;
                }
                break;
        }
    }
    /// <summary>
    /// Started from Start. After five seconds of scaled time it hides the intro popup and starts
    /// the countdown, so the timer begins only once the popup is gone.
    /// </summary>
    IEnumerator Popup()
    {
        yield return new WaitForSeconds(5);
        PopUpScreen.SetActive(false);
        // The first call comes after 0 seconds, then one every second. With time at 200, the first
        // call makes it 199 and the 200th call makes it 0, ending the level.
        InvokeRepeating("timefun", 0, 1f);
        StopCoroutine("Popup");
    }

    /// <summary>
    /// Tries to revive the dinosaur through a rewarded video. The reward itself is applied in
    /// RewardedVideoCompleted, not here.
    /// </summary>
    public void healthYes()
    {
        ShowRewardedVideo();
        // The coroutine has just reached its one-second WaitForSeconds, which counts scaled time.
        // Restoring the time scale here lets that wait finish after the DinoKill listener paused
        // the game.
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Gives up the revive. It restores the time scale so the next scene is not frozen, sets the
    /// animator's death bool, and records "levelfailed" before loading GameOver.
    /// </summary>
    public void healthNo()
    {
        Time.timeScale = 1f;
        healthAddedDialouge.SetActive(false);
        dianasourCOntroller.instance.animator.SetBool("death", true);
        PlayerPrefs.SetString("GameOver", "levelfailed");
        SceneManager.LoadScene("GameOver");
    }
    /// <summary>
    /// Records a failed level and loads GameOver without touching the time scale or the animator.
    /// </summary>
    public void levelFailed()
    {
        PlayerPrefs.SetString("GameOver", "levelfailed");
        SceneManager.LoadScene("GameOver");
    }


    public void ShowRewardedVideo()
    {
        StartCoroutine(CheckRewardedVideo());

    }


    /// <summary>
    /// Handler for the ad SDK's rewarded-video completion event, subscribed in OnEnable. It refills
    /// health to 1, clears the controller's Death flag, hides the dialog and returns the controls,
    /// so play resumes where it stopped.
    /// </summary>
    void RewardedVideoCompleted()
    {
        Debug.Log("Video Complete !");
        Time.timeScale = 1f;
        healthAddedDialouge.SetActive(false);
        Controls.SetActive(true);
        dinasurhealth.fillAmount = 1f;
        dianasourCOntroller.instance.Death = false;
    }

    /// <summary>
    /// Waits one second of scaled time, then shows the video for placement 3 if the SDK reports one
    /// ready. Otherwise a native alert appears and no reward follows.
    /// </summary>
    IEnumerator CheckRewardedVideo()
    {
        print("VideoPlay");
        yield return new WaitForSeconds(1);
        print("VideoPlay333");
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
    /// Subscribing here and unsubscribing in OnDisable stops the handler from running on a disabled
    /// or destroyed level controller.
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
