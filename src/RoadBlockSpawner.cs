/*
 * At Start, picks one of three lanes at random and places a single road block there as a child of
 * this spawner, so the block is destroyed along with the spawner.
 */
using UnityEngine;

public class RoadBlockSpawner : MonoBehaviour {
	public GameObject roadBlockWood;
	public GameObject roadBlockCement;
	void Start() {

		// The integer Range excludes its upper bound, giving 0 to 14. Values 1 to 4 put wood on
		// the left and 6 to 9 put cement in the center. 0, 5 and 10 to 14 fall through to cement
		// on the right.
		int rnd_num = Random.Range(0,15);

		Vector3 instantiatePosition;
		GameObject roadBlockInside;
		//left index
		if (rnd_num > 0 && rnd_num < 5) {
			instantiatePosition = new Vector3 (-2.5f, 0, transform.position.z);
			roadBlockInside = Instantiate(roadBlockWood, instantiatePosition, Quaternion.identity) as GameObject;
			//center index
		}else if(rnd_num > 5 && rnd_num < 10) {
			instantiatePosition = new Vector3 (0, 0, transform.position.z);
			roadBlockInside = Instantiate(roadBlockCement, instantiatePosition, Quaternion.identity) as GameObject;		
			//right index		
		}else {
			instantiatePosition = new Vector3 (2.5f, 0, transform.position.z);
			roadBlockInside = Instantiate(roadBlockCement, instantiatePosition, Quaternion.identity) as GameObject;	
		}
		roadBlockInside.transform.parent = transform;
		roadBlockInside.transform.position = instantiatePosition;
	}
}
