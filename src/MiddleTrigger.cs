/*
 * Re-broadcasts trigger enter and exit through static events, but only for colliders tagged
 * "Player". Because the events are static, every MiddleTrigger feeds the same subscriber list.
 */
using UnityEngine;

public class MiddleTrigger : MonoBehaviour {

	//Event Triggers
	//______________________
	public delegate void triggerHandler( Collider e );
	
	public static event triggerHandler playerEntered;
	public static event triggerHandler playerExited;
	//______________________
	
	public void OnTriggerEnter( Collider other ) {
		
		// The null check skips the call when nothing is subscribed.
		if( playerEntered != null && other.CompareTag("Player") ) {
			playerEntered (other);
		}

	}
	
	public void OnTriggerExit( Collider other ) {
		if( playerExited != null && other.CompareTag("Player") ) {
			playerExited (other);
		}
	}

}
