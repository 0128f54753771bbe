using UnityEngine;

public class CamManager : MonoBehaviour {

	public Transform player;
	public float fallBack = 3f;
	public float camHeight = 1.5f;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Follows every frame with no smoothing, camHeight above the player and fallBack behind
		// along -z.
		transform.position = new Vector3 (player.position.x, player.position.y + camHeight, player.position.z - fallBack); 
	}
}
