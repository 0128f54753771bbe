/*
 * Hides its own renderer on Awake and raises a shared static event when a "Player"-tagged collider
 * enters; PlayerManager then stops forward movement.
 */
using UnityEngine;

public class ObstacleStop : MonoBehaviour {

	// Event Triggers
	// ________________
	public delegate void triggerHandler( Collider e );
	
	public static event triggerHandler playerEntered;
	// ________________

	void Awake() {

		renderer.enabled = false;
		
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
