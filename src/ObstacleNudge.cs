/*
 * Raises a static playerEntered event, shared by all instances, when a "Player"-tagged collider
 * enters; PlayerManager answers by nudging the player.
 */
using UnityEngine;

public class ObstacleNudge : MonoBehaviour {

	// Event Triggers
	// ________________
	public delegate void triggerHandler( Collider e );
	
	public static event triggerHandler playerEntered;
	// ________________
	
	void Awake() {

	}

	void OnDisable() {
	}

	public void OnTriggerEnter( Collider other ) {
		
		if( playerEntered != null && other.CompareTag("Player") ) {
			playerEntered (other);
		}
		else {

		}
	}

}
