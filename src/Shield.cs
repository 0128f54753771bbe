/*
 * Drives a shield pickup each frame. It hides itself while the player_group object's collider is
 * enabled or the shield bar is already shown; otherwise it spins and checks its distance to
 * player_group. Within 2 units it reports the pickup through static events, then flies off and is
 * destroyed after 4 seconds.
 */
using UnityEngine;

public class Shield : MonoBehaviour {
	
	// Event Triggers
	// ________________
	public delegate void triggerHandler();
	
	public delegate void achievementHandler( int val );

	public static event triggerHandler playerEntered;
	
	public static event achievementHandler upShield;

	// ________________

	private bool gotHit = false;

	private GameObject shieldBar, pg;
	private float distance;
	
	private void Start () {
		
		// Looks up the shield bar through a fixed chain of object names; the pickup only reads
		// whether it is active.
		shieldBar = GameObject.Find ("UIRoot(2D)").gameObject.transform.FindChild ("Camera").gameObject.transform.FindChild ("Anchor_top_left").gameObject.transform.FindChild ("Panel").gameObject.transform.FindChild ("shield_pbar").gameObject;

		pg = GameObject.Find ("player_group");

	}

	private void Update () {

		if (pg.collider.enabled == true) {
						gameObject.SetActive(false);
				} else if (shieldBar.activeSelf) {
			gameObject.SetActive(false);
		} else {
			
			transform.Rotate (0, -Mathf.Sin (Time.time) * 3, 0);
			
			
			if (gotHit == true) {
				// Negating and scaling y by 1.1 each frame makes it swing across zero with growing
				// size, for example 1, -1.1, 1.21.
				transform.position = new Vector3 (transform.position.x, transform.position.y * -1.1f, transform.position.z);
				
			} else {
				
				distance = Vector3.Distance (transform.position, pg.transform.position);
				
				// sphere collider is too small to detect collider
				// so we calculate the distance
				if (distance < 2) {
					
					if( upShield != null) {
						upShield(1);
					}
					
					// Setting gotHit stops further distance checks, so the events fire once per
					// pickup.
					gotHit = true;
					Destroy (gameObject, 4);
					
					if (playerEntered != null) {
						playerEntered ();
					}
					
				}
				
			}
			
		}

	}
}
