/*
 * Each time MiddleTrigger raises playerEntered, this places one auto in a random lane at this
 * spawner's Z and parents it to the spawner.
 */
using UnityEngine;

public class AutoSpawner : MonoBehaviour {

    public GameObject auto;

    // Use this for initialization
    void OnEnable()
    {
        MiddleTrigger.playerEntered += new MiddleTrigger.triggerHandler(spawnAuto);
    }

    void OnDisable()
    {
        MiddleTrigger.playerEntered -= new MiddleTrigger.triggerHandler(spawnAuto);
    }

	void spawnAuto (Collider e) {
        // Integer range 0–14: values 1–4 pick the left lane, 6–9 the middle, and 0, 5 and 10–14
        // fall through to the right, so the right lane is chosen 7 times in 15.
        int randNumber = Random.Range(0, 15);
        GameObject avAuto;

        Vector3 left = new Vector3(-2.5f, 0.0f, transform.position.z);
        Vector3 middle = new Vector3(0.0f,0.0f, transform.position.z);
        Vector3 right = new Vector3(2.5f, 0.0f, transform.position.z);

        if (randNumber > 0 && randNumber < 5)
        {
            avAuto = (GameObject)Instantiate(auto, left, Quaternion.identity);
        }
        else if (randNumber > 5 && randNumber < 10)
        {
            avAuto = (GameObject)Instantiate(auto, middle, Quaternion.identity);
        }
        else
        {
            avAuto = (GameObject)Instantiate(auto, right, Quaternion.identity);
        }
        // Parenting makes the auto move with this spawner whenever the spawner is moved.
        avAuto.transform.parent = transform;
        avAuto.transform.position = new Vector3(avAuto.transform.position.x, avAuto.transform.position.y, avAuto.transform.position.z);
	}
}
