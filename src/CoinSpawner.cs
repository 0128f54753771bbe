using UnityEngine;

/* ------------------------------------------------
 *  coin spawner
 *  this will spawn a coin set randomly at all three sides of the road
 * ----------------------------------------------- */
public class CoinSpawner : MonoBehaviour {

    // coin set 1
	public GameObject coinSet1;

    // coin set 2
	public GameObject coinSet2;

    // coin set 3
	public GameObject coinSet3;

    void Start()
    {
        // Same split as the other spawners: 1-4 coinSet1, 6-9 coinSet2, and 0, 5 and 10-14
        // coinSet3.
        int randNumber = Random.Range(0, 15);
        GameObject avCoin;

        if (randNumber > 0 && randNumber < 5)
        {
            avCoin = (GameObject)Instantiate(coinSet1, transform.position, Quaternion.identity);
        }
        else if (randNumber > 5 && randNumber < 10)
        {
            avCoin = (GameObject)Instantiate(coinSet2, transform.position, Quaternion.identity);
        }
        else
        {
            avCoin = (GameObject)Instantiate(coinSet3, transform.position, Quaternion.identity);
        }
        avCoin.transform.position = transform.position;
        // Parented so the coin set is destroyed along with the spawner.
        avCoin.transform.parent = transform;
    }
}
