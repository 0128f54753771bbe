/*
 * Raises a static event with no arguments when an object tagged Player enters; lorries subscribe
 * to it to start moving.
 */
using UnityEngine;

public class LorryTrigger : MonoBehaviour
{
    public delegate void triggerHandler();
    public static event triggerHandler playerEntered;

    void OnDisable()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player") && playerEntered != null)
        {
            playerEntered();
        }
    }
}
