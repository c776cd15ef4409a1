using UnityEngine;

/// <summary>
/// The player's dinosaur. It raises DinoKill once when its health runs out; the reward in Gamepaly
/// sets Death back to false.
/// </summary>
public class dianasourCOntroller : MonoBehaviour
{

    public static dianasourCOntroller instance;
    public Animator animator;
    public bool Death;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (!Death && Gamepaly.instance.dinasurhealth.fillAmount == 0)
        {
            Death = true;
            EventManager.instance.DinoKill.Invoke();
        }
    }
}
