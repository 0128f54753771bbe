/*
 * Loads the scene named world_1 when OnClick is called on this object.
 */
using UnityEngine;

public class ContinueButtonHandler : MonoBehaviour {
	void OnClick() {
		Application.LoadLevel ("world_1");
	}
}
