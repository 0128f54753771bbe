/*
 * At start, enables at most one of two lorries: values 0–5 enable the right one, 6–10 the left
 * one, and 11–19 neither.
 */
using UnityEngine;

public class LorrySelector : MonoBehaviour {

	public GameObject lorryLeft;
	public GameObject lorryRight;
	
	void Start () {
		int randNumber = Random.Range(0, 20);
		
		if(randNumber <= 5){
			lorryLeft.SetActive(false);
			lorryRight.SetActive(true);
		}else if(randNumber > 5 && randNumber <= 10){
			lorryLeft.SetActive(true);
			lorryRight.SetActive(false);
		}else{
			lorryLeft.SetActive(false);
			lorryRight.SetActive(false);
		}
	}
	
}
