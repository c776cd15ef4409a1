/*
 * Keeps one loading-panel holder alive across scene loads: the first instance persists and later
 * duplicates are destroyed. The panel is hidden at Awake until LoadingFun shows it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour
{

    public static LoadingManager instance;
    public GameObject Loading;

   private void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;

        }
        else if (instance != this)
        {
            Destroy(this.gameObject);
        }

        Loading.SetActive(false);
    }
    public void LoadingFun()
    {
        Loading.SetActive(true);
    }
 

}
