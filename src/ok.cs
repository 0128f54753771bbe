/*
 * Opens the studio web page when an object named "badge" is clicked.
 */
using UnityEngine;

public class ok : MonoBehaviour {
	void OnClick()
	{
		if( gameObject.name == "badge" )
		{
			Application.OpenURL("http://studio.example/");
		}
	}
}
