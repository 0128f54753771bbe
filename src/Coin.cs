/*
 * Coin pickup with two collection paths. Touching an object tagged Player flips the coin away and
 * destroys it after 0.6 seconds, while touching one tagged player_group makes it fly toward that
 * group and vanish. Both paths raise playerEntered and play the attached sound when the sound
 * setting is on.
 */
using UnityEngine;

/* ------------------------------------------------
 *  coin behavior
 *  on collision coin hides
 * ----------------------------------------------- */
public class Coin : MonoBehaviour
{
    public delegate void triggerHandler();
    public static event triggerHandler playerEntered;

    private float moveSpeed = 30f;
    private bool gotHit = false;
    private bool moveToPlayer = false;
    private Transform moveTarget;

    void OnDisable()
    {
    }

    void Update()
    {
        transform.Rotate(0, 0, -Mathf.Sin(Time.time) * 3);
        if (gotHit)
        {
            // Multiplying y by -1.1 each frame flips its sign and grows it (1, then -1.1, then
            // 1.21), so the coin jumps away before it is destroyed.
            transform.position = new Vector3(transform.position.x, transform.position.y * -1.1f, transform.position.z);
            Destroy(gameObject, 0.17f);
        }
        else if (moveToPlayer)
        {
            float step = moveSpeed * Time.deltaTime;

            // Aims 1 unit above the group's origin; at 30 units per second and 60 frames per
            // second each step is 0.5 units.
            Vector3 movePos = new Vector3(moveTarget.position.x, moveTarget.position.y + 1.0f, moveTarget.position.z);
            transform.position = Vector3.MoveTowards(transform.position, movePos, step);
            Destroy(gameObject, 0.25f);
        }
    }
	
	// called when a gameobject hits something like a wall or whatever this script is attached to
	public void OnTriggerEnter(Collider other)
	{
		//if you hit a player there will be an event created
        if (other.CompareTag("Player")) {
            if (playerEntered != null)
            {
                playerEntered();
            }
            
            gotHit = true;
            if (!audio.isPlaying) {
                if (PlayerPrefs.GetString("sound") == "on") {
                    audio.Stop();
                    audio.Play();
                }
	            }
            Destroy(gameObject, 0.6f);
        } else if (other.CompareTag("player_group")) {
            if (playerEntered != null)
            {
                playerEntered();
            }
            moveToPlayer = true;
            // Found by name, so an object named exactly player_group must exist in the scene.
            moveTarget = GameObject.Find("player_group").transform;
            if (!audio.isPlaying) {
                if (PlayerPrefs.GetString("sound") == "on") {
                    audio.Stop();
                    audio.Play();
                }
            }
        }
	}
}
