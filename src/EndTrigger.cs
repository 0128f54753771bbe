using UnityEngine;

/* ---------------------------------------
 * event to be created once players exits certain zone
 * -------------------------------------- */
public class EndTrigger : MonoBehaviour {

	public delegate void triggerHandler (Collider e);
	public static event triggerHandler playerExited;

	public void OnTriggerExit(Collider other)
    {
        // Fires when a Player-tagged collider leaves the zone, passing that collider to listeners.
        if (playerExited != null && other.CompareTag("Player"))
        {
            playerExited(other);
        }
	}
}
