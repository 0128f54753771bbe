/*
 * At start, places either a magnet or a shield at height 1 in one of three lanes at this spawner's
 * Z, and parents it to the spawner.
 */
using UnityEngine;

public class MagnetSpawner : MonoBehaviour {

    public GameObject magnet;
    public GameObject shield;

    void Start()
    {
        // Integer range 0–14: values 1–4 choose the left lane, 6–9 the middle, and 0, 5 and 10–14
        // the right.
        int randNumber = Random.Range(0, 15);
        GameObject avMagnet = null;

        Vector3 left = new Vector3(-2.5f, 1.0f, transform.position.z);
        Vector3 middle = new Vector3(0, 1.0f, transform.position.z);
        Vector3 right = new Vector3(2.5f, 1.0f, transform.position.z);

        if (randNumber > 0 && randNumber < 5) {
            // Inner roll 0–9: values 6–9 spawn a magnet and 0–5 a shield, so a shield is chosen 6
            // times in 10.
            if (Random.Range(0, 10) > 5) {
                avMagnet = (GameObject)Instantiate(magnet, left, Quaternion.identity);
            }
            else {
                avMagnet = (GameObject)Instantiate(shield, left, Quaternion.identity);
            }
        }
        else if (randNumber > 5 && randNumber < 10) {
            if (Random.Range(0, 10) > 5) {
                avMagnet = (GameObject)Instantiate(magnet, middle, Quaternion.identity);
            }
            else {
                avMagnet = (GameObject)Instantiate(shield, middle, Quaternion.identity);
            }
        }
        else {
            if (Random.Range(0, 10) > 5) {
                avMagnet = (GameObject)Instantiate(magnet, right, Quaternion.identity);
            }
            else {
                avMagnet = (GameObject)Instantiate(shield, right, Quaternion.identity);
            }
        }
        // Every branch assigns avMagnet, so the null start value never reaches this line.
        avMagnet.transform.parent = transform;
        avMagnet.transform.position = new Vector3(avMagnet.transform.position.x, avMagnet.transform.position.y, avMagnet.transform.position.z);
    }
}
