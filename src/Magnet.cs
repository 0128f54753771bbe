/*
 * A magnet pickup that spins in place and is collected when player_group comes within 2 units.
 * Collection reports one magnet through upMagnet, raises playerEntered, flips the pickup's height
 * each frame and destroys it after 4 seconds.
 */
using UnityEngine;

/* ---------------------------------
 * player magnet behavior
 * ---------------------------------*/
public class Magnet : MonoBehaviour
{
    public delegate void triggerHandler();
	public delegate void achievementHandler (int val);
    public static event triggerHandler playerEntered;
	public static event  achievementHandler upMagnet;
    private bool gotHit = false;

    GameObject pg;
    GameObject shieldBar;

    private float distance;

    // Use this for initialization
    void Start()
    {
        pg = GameObject.Find("player_group");
        // Follows a fixed chain of child names, so Start depends on each of them existing.
        shieldBar = GameObject.Find("UIRoot(2D)").gameObject.transform.FindChild("Camera").gameObject.transform.FindChild("Anchor_top_left").gameObject.transform.FindChild("Panel").gameObject.transform.FindChild("shield_pbar").gameObject;
    }

    void Update()
    {
        // The pickup deactivates itself while the group's collider is enabled or the shield bar is
        // showing.
        if (pg.collider.enabled || shieldBar.activeSelf)
        {
            gameObject.SetActive(false);
        }
        else
        {
            transform.Rotate(0, -Mathf.Sin(Time.time) * 3, 0);
            if (gotHit)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y * (-1.1f), transform.position.z);
            }
            else
            {
                // Distance is measured to player_group's position, not to the edge of its
                // collider.
                distance = Vector3.Distance(transform.position, pg.transform.position);
                if (distance < 2.0f)
                {
					if(upMagnet != null){
						upMagnet(1);
					}
                    gotHit = true;
                    Destroy(gameObject, 4.0f);
                    if (playerEntered != null)
                    {
                        playerEntered();
                    }
                }
            }
        }
    }

}
