/*
 * Forwards enter and exit of "Player"-tagged colliders through static events shared by all
 * instances. TrackManager uses the exit event to remove the old track piece and make the next one
 * current.
 */
using UnityEngine;

public class StartTrigger : MonoBehaviour {
	
	//Event Triggers
	//______________________
	public delegate void triggerHandler( Collider e );
	
	public static event triggerHandler playerEntered;
	public static event triggerHandler playerExited;
	//______________________
	
	public void OnTriggerEnter( Collider other ) {
		
		if( playerEntered != null && other.CompareTag("Player") ) {
			playerEntered(other);
		}

	}
	
	public void OnTriggerExit( Collider other ) {
		if( playerExited != null && other.CompareTag("Player") ) {

			playerExited(other);
		}
	}

}
