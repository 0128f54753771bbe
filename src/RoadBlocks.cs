/*
 * Raises a parameterless static event, shared by all instances, whenever a collider tagged
 * "Player" enters this trigger.
 */
using UnityEngine;

public class RoadBlocks : MonoBehaviour {

	// Event Triggers
	// ________________
	public delegate void triggerHandler();
	
	public static event triggerHandler playerEntered;
	// ________________


	void OnDisable() {
	}
	
	public void OnTriggerEnter( Collider other ) {
		
		if( other.CompareTag ("Player") ) {
			if( playerEntered != null ) {
				playerEntered ();
			}
		}
	}
}
