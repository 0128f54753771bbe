/*
 * Turns a horizontal mouse drag into left or right move calls. Each frame, Update runs
 * updateMouse, which records the press point and measures the pointer's offset from it while the
 * button is held. It calls moveCamLeft or moveCamRight when the offset passes swipeThreshold
 * sideways while staying within it vertically. camCanMove gates those calls: it is set again
 * whenever the pointer position changes and cleared after ten unchanged frames. updateTouch
 * applies the same threshold test to a single touch, once, when that touch ends.
 */
using UnityEngine;

public class CameraSwipeTypeTwo : MonoBehaviour {
	
	public float speed = 0.3f;
	public uint cameraPosition;
	public GameObject[] markers;
	public GameObject camLeftMarker;
	public GameObject camRightMarker;
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 previousPressPos;
	/// <summary>
	/// Measured in screen pixels: a swipe needs more than this sideways and less than this
	/// vertically.
	/// </summary>
	private float swipeThreshold = 15;
	private bool camCanMove = true;
	private float previousCount;

	private Vector2 currentSwipe;
	private bool mouseDwn;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        updateMouse();
	}

	public void updateTouch() {
		if (Input.touches.Length > 0) {
			Touch t = Input.GetTouch(0);
			
			if (t.phase == TouchPhase.Began) {
				firstPressPos = new Vector2(t.position.x, t.position.y);
			}
			
			if (t.phase == TouchPhase.Ended) {
				secondPressPos = new Vector2(t.position.x, t.position.y);
				currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				
				// Example: a press at (100,200) and a release at (70,210) give (-30,10). Since x
				// is below -15 and y is inside ±15, this is a left move.
				if(currentSwipe.x < -swipeThreshold && currentSwipe.y > -swipeThreshold && currentSwipe.y < swipeThreshold) {
					moveCamLeft();
				}

				if(currentSwipe.x > swipeThreshold && currentSwipe.y > -swipeThreshold && currentSwipe.y < swipeThreshold) {
					moveCamRight();
				}
			}
		}
	}

	public void updateMouse() {
		if (Input.GetMouseButtonDown(0)) {
				firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				mouseDwn = true;
		}
		// While held, the offset from the press point is re-tested every frame, so a move call can
		// fire on several consecutive frames while camCanMove holds.
		if (mouseDwn) {
			secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			if(camCanMove && currentSwipe.x < -swipeThreshold && currentSwipe.y > -swipeThreshold && currentSwipe.y < swipeThreshold) {
				moveCamLeft();
			}
			
			if(camCanMove && currentSwipe.x > swipeThreshold && currentSwipe.y > -swipeThreshold && currentSwipe.y < swipeThreshold) {
				moveCamRight();
			}
			
			Debug.Log ("second press pos " + secondPressPos.ToString());
		}

		// secondPressPos only updates while the button is held. After release, or while the
		// pointer is still, it stops changing, so ten frames later camCanMove turns false.
		if (secondPressPos != previousPressPos) {
			previousPressPos = secondPressPos;
			camCanMove = true;
		}
		else {
			previousCount ++;
			if ( previousCount >= 10.0f) {
				previousCount = 0;
				camCanMove = false;
			}
		}

		if (Input.GetMouseButtonUp(0)) {
			mouseDwn = false;
		}
	}

	void moveCamRight() {
	}

	void moveCamLeft() {
	}

	void characterSelection() {
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit = new RaycastHit();
         	if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
                	 Debug.Log("selected character " + hit.transform.gameObject.name);
					 } else
                		 {
            		}
    		}
	}

}
