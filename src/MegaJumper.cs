using UnityEngine;

/* --------------------------------------
 * mega jumper trigger event
 * when player collides with mega jumper, event would replace the actual animation to jump instead of slide
 * ------------------------------------*/
public class MegaJumper : MonoBehaviour
{
    public delegate void triggerHandler(Collider e);
    public static event triggerHandler playerEntered;

    void Awake()
    {
    }
    void OnDisable()
    {
    }

    public void OnTriggerEnter(Collider other)
    {
        // Raised only for Player-tagged colliders and only when a listener exists. The collider is
        // passed on to listeners.
        if (playerEntered != null && other.CompareTag("Player"))
        {
            playerEntered(other);
        }
    }
}
