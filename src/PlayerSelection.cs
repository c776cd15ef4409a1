/*
 * Player-choice carousel. left and right step PlayerIndex with wraparound and show only the
 * selected object in TotalPlayers. SelectPlayer shows the buy dialog while PlayerLocked is set;
 * otherwise it saves the index to SingletonClass.instance.data and loads LevelSelection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PlayerSelection : MonoBehaviour
{
  
    public static PlayerSelection instance;
    public GameObject[] TotalPlayers;
    public int unlock;
    public bool PlayerLocked;
    public int[] PlayerPrice;
    public int PlayerIndex;
    
    public Text balance;
    public GameObject LockImage;
    public Button selectbutton;
    public GameObject BuyDialouge;
    public GameObject LeftButton;
    public GameObject rightButton;
    public GameObject[] Car_Specs;
   void Awake()
    {
        instance = this;
        
    }

   
    void Start()
    {
        UnLockFUn(PlayerIndex);

    }

   
    void Update()
    {
     
    }

    public void SelectPlayer()
    {

        if (PlayerLocked)
        {
            LockImage.SetActive(true);
            BuyDialouge.SetActive(true);
            selectbutton.interactable = false;
          
        }
        else
        {
            LockImage.SetActive(false);
            BuyDialouge.SetActive(false);
            selectbutton.interactable = true;
            // Written before LoadScene, so later scenes can read the choice from the shared data.
            SingletonClass.instance.data.SecletedCar = PlayerIndex;
            SceneManager.LoadScene("LevelSelection");
        }
       
    }

    public void left()
    {
        PlayerIndex--;
        // Wraps below zero to the last entry: with three players, index 0 goes to 2.
        if (PlayerIndex < 0)
        {
            PlayerIndex = TotalPlayers.Length - 1;
        }

        inactiveAllObjects(TotalPlayers);
        ActiveOneObject(TotalPlayers, PlayerIndex);
      
    }
    public void right()
    {
        PlayerIndex++;
        // Wraps past the end to 0: with three players, index 2 goes to 0.
        if (PlayerIndex >= TotalPlayers.Length)
        {
            PlayerIndex = 0;
        }
        inactiveAllObjects(TotalPlayers);
        ActiveOneObject(TotalPlayers, PlayerIndex);
      
        
    }
    public void BuyFun()
    {
      
    }
    ///////////////////////All Inactive//////////////
    public void inactiveAllObjects(GameObject[] playerlist)
    {
       
        // Bounded by TotalPlayers.Length rather than by the argument's length, so the array passed
        // must have at least that many entries.
        for (int i = 0; i < TotalPlayers.Length; i++)
        {
           
            playerlist[i].SetActive(false);
         
        }




    }
    public void ActiveOneObject(GameObject[] playerlist, int n)
    {

        playerlist[n].SetActive(true);
    }
    public void UnLockFUn(int playerindex)
    {
      

    }
       

    
}
