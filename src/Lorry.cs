/*
 * A lorry that drives sideways for 2.5 seconds once any LorryTrigger fires, and raises its own
 * playerEntered event when it touches the player.
 */
using UnityEngine;
using System.Collections;

public class Lorry : MonoBehaviour
{
    public delegate void triggerHandler();
    public static event triggerHandler playerEntered;
    private bool playerFound = false;

    private float lorrySpeed = 8.5f;

    /// <summary>
    /// True moves the lorry toward negative X, false toward positive X.
    /// </summary>
    public bool isRight;

    void OnEnable()
    {
        // LorryTrigger's event is static, so every enabled lorry starts moving when any trigger
        // fires.
        LorryTrigger.playerEntered += new LorryTrigger.triggerHandler(playerFoundNearBy);
    }

    void OnDisable()
    {
        LorryTrigger.playerEntered -= new LorryTrigger.triggerHandler(playerFoundNearBy);
    }

    void Update()
    {
        if (playerFound) {
            if (isRight) {
                transform.position = new Vector3(transform.position.x - lorrySpeed * Time.deltaTime, transform.position.y, transform.position.z);
            }
            else {
                transform.position = new Vector3(transform.position.x + lorrySpeed * Time.deltaTime, transform.position.y, transform.position.z);
            }
        }
    }

    void increaseSpeed() {
        // Adds 2.0 per call, so 8.5 becomes 10.5.
        lorrySpeed = lorrySpeed + 2.0f;
    }

    void playerFoundNearBy() {
        playerFound = true;
        StartCoroutine(stopLorry());
    }


    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player") && playerEntered != null)
        {
            playerEntered();
        }
    }

    IEnumerator stopLorry() {
        yield return new WaitForSeconds(2.5f);
        playerFound = false;
    }
}
