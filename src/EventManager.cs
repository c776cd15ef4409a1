using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The gameplay scene's events: DinoKill when the dinosaur dies, animalkill with the kind of each
/// animal killed. Both exist before any Start adds its listeners.
/// </summary>
public class EventManager : MonoBehaviour
{

    public static EventManager instance;
    public UnityEvent DinoKill = new UnityEvent();
    public UnityEvent<string> animalkill = new UnityEvent<string>();

    private void Awake()
    {
        instance = this;
    }
}
