/*
 * Moves an auto-rickshaw toward negative Z every frame until it touches the player, then raises
 * playerEntered and stops in place.
 */
using UnityEngine;

/* --------------------------------------------------
 *  autorickshaw moving on road
 * ---------------------------------------------------*/
public class AutoRickshaw : MonoBehaviour
{

    public delegate void triggerHandler();
    public static event triggerHandler playerEntered;
    private bool stopAuto = false;

    private float autoSpeed = 15.1f;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetString("sound") == "off")
        {
            // Only the exact value "off" stops the attached audio; any other value leaves it
            // playing.
            audio.Stop();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (stopAuto == false)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - autoSpeed * Time.deltaTime);
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        // stopAuto is set inside the same check, so with no subscriber the auto keeps driving
        // through the player.
        if (other.CompareTag("Player") && playerEntered != null)
        {
            playerEntered();
            stopAuto = true;
        }
    }
}
