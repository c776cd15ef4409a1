using UnityEngine;

/// <summary>
/// Plays the game's sound effects. Only one lasts across scenes; later copies destroy themselves.
/// </summary>
public class SoundManager : MonoBehaviour
{

    public static SoundManager instance;
    public AudioSource source;
    public AudioClip hitSound;
    public AudioClip clickSound;
    public AudioClip attackSound;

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
    }
    public void hit()
    {
        source.PlayOneShot(hitSound);
    }
    public void buttonclickSound()
    {
        source.PlayOneShot(clickSound);
    }
    public void DinasourAttack()
    {
        source.PlayOneShot(attackSound);
    }
}
