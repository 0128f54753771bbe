/*
 * Slides the camera between an ordered row of marker objects in response to horizontal swipes from
 * touch or mouse, and logs the name of whatever a mouse press hits. cameraPosition is the index of
 * the marker the camera rests on. A swipe left moves to the next higher index and a swipe right to
 * the next lower one. Moves are tweened with LeanTween, and onMove blocks new swipes until the
 * tween's completion callback clears it. At either end of the row the camera bounces toward an
 * edge marker and back instead of moving.
 */
using UnityEngine;
using System.Collections;

public class CameraSwipe : MonoBehaviour {

	/// <summary>
	/// Unsigned index into markers; the bounds checks in the move methods keep it inside the array.
	/// </summary>
	public uint cameraPosition = 0;
	
	public GameObject[] markers;
	public GameObject camLeftMarker,camRightMarker;
	
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private bool onMove = false;
	/// <summary>
	/// Minimum drag in pixels along the swipe axis; movement on the other axis must stay under the
	/// same value.
	/// </summary>
	private float swipeThreshold = 15;

	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
		updateTouch ();
		updateMouse ();
		characterSelection ();
	}

	public void updateTouch() {
		//if there are touches processing
		if (Input.touches.Length > 0) {
			
			//Store the first touch event
			Touch t = Input.GetTouch (0);
			//On touch began
			if (t.phase == TouchPhase.Began) {
				// Only touch 0 is read, so a second finger is ignored.
				firstPressPos = new Vector2 (t.position.x, t.position.y);
				
			}
			//on touch end
			if (t.phase == TouchPhase.Ended) {
				//store second vector
				
				secondPressPos = new Vector2 (t.position.x, t.position.y);


				//create a vector from our 2 points
				currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);		

				//swipe up
				if (currentSwipe.y > swipeThreshold && currentSwipe.x > -swipeThreshold && currentSwipe.x < swipeThreshold) {
				}
				//swipe down
				if (currentSwipe.y < -swipeThreshold && currentSwipe.x > -swipeThreshold && currentSwipe.x < swipeThreshold) {
				}
				//swipe left
				if (currentSwipe.x < -swipeThreshold && currentSwipe.y > -swipeThreshold && currentSwipe.y < swipeThreshold) {
					
					// Example: a drag from (100,200) to (60,205) gives (-40,5), which passes the
					// left test and calls moveCamLeft.
					moveCamLeft();
					
				}
				//swipe right
				if (currentSwipe.x > swipeThreshold && currentSwipe.y > -swipeThreshold && currentSwipe.y < swipeThreshold) {
					
					moveCamRight();
					
				}
			}

		}
	}
	
	//for mouse(swipe) controls
	public void updateMouse() {
		//on press
		if (Input.GetMouseButtonDown (0)) {
			// The mouse path shares firstPressPos and secondPressPos with the touch path, and both
			// run every frame from Update.
			firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		}
		//on release
		if (Input.GetMouseButtonUp (0)) {
			
			//store second vector
			secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			//create a vector from our 2 points
			currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

			//swipe up
			if (currentSwipe.y > swipeThreshold && currentSwipe.x > -swipeThreshold && currentSwipe.x < swipeThreshold) 
			{
			}
			//swipe down
			if (currentSwipe.y < -swipeThreshold && currentSwipe.x > -swipeThreshold && currentSwipe.x < swipeThreshold) 
			{
			}

			if (currentSwipe.x < -swipeThreshold && currentSwipe.y > -swipeThreshold && currentSwipe.y < swipeThreshold)
			{
				moveCamLeft();

			}
			//swipe right
			if (currentSwipe.x > swipeThreshold && currentSwipe.y > -swipeThreshold && currentSwipe.y < swipeThreshold) 
			{
				moveCamRight();
			}
		}
	}

	void moveCamRight () {

		if (onMove == false) {
				// Checking before subtracting keeps the unsigned index from wrapping below zero.
				if (cameraPosition > 0) {
						Hashtable optionList = new Hashtable ();
						optionList.Add ("ease", LeanTweenType.easeInOutQuad);
			
						// Names moveFinished on this object as the callback for the end of the
						// tween, which clears onMove.
						optionList.Add ("onComplete", "moveFinished");
						optionList.Add ("onCompleteTarget", this.gameObject);
						// One-second eased move to the next lower marker; the index changes right
						// away, not when the move ends.
						LeanTween.move (this.gameObject, markers [cameraPosition - 1].transform.position, 1, optionList);
						cameraPosition--;
						onMove = true;

						//no marker left, bounce back
				} else {
				
						Hashtable optionList = new Hashtable ();
						optionList.Add ("ease", LeanTweenType.easeInQuad);
						// Bounce: a 0.4 second move toward camRightMarker, then a second 0.4
						// second move with a 0.3 second delay back to the current marker.
						LeanTween.move (this.gameObject, camRightMarker.transform.position, 0.4f, optionList);
						optionList.Add ("delay", 0.3f);
						LeanTween.move (this.gameObject, markers [cameraPosition].transform.position, 0.4f, optionList);
				}
		}
	}

	void moveCamLeft() {

		if (onMove == false) {

			// Highest valid marker index. The move happens only while cameraPosition is below it,
			// so markers[cameraPosition + 1] stays in range; with 3 markers, positions 0 and 1
			// move and position 2 bounces.
			int mLength = markers.Length - 1;

			if (cameraPosition < mLength) {
							Hashtable optionList = new Hashtable ();
							optionList.Add ("ease", LeanTweenType.easeInOutQuad);
				
							optionList.Add ("onComplete", "moveFinished");
							optionList.Add ("onCompleteTarget", this.gameObject);
							LeanTween.move (this.gameObject, markers [cameraPosition + 1].transform.position, 1, optionList);
							cameraPosition++;
							onMove = true;
				} else {
						//no marker left, bounce back

						Hashtable optionList = new Hashtable ();
						optionList.Add ("ease", LeanTweenType.easeInOutQuad);
			
						optionList.Add ("onComplete", "moveFinished");
						optionList.Add ("onCompleteTarget", this.gameObject);
						// Same bounce as the right side but toward camLeftMarker, with
						// moveFinished named as the completion callback.
						LeanTween.move (this.gameObject, camLeftMarker.transform.position, 0.4f, optionList);
						optionList.Add ("delay", 0.3f);
						LeanTween.move (this.gameObject, markers [cameraPosition].transform.position, 0.4f, optionList);


				}
		}
		
	}

	/// <summary>
	/// Completion callback named in the tween options.
	/// </summary>
	void moveFinished() {
		//finally enable the move again
		onMove = false;
	}

	void characterSelection() {

		// On each press, casts a physics ray from the main camera through the mouse position and
		// logs the name of the hit object.
		if( Input.GetMouseButtonDown (0) ) {
						RaycastHit hit;
						hit = new RaycastHit ();
						bool selected = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
						if (selected) {
								Debug.Log ("selected character " + hit.transform.gameObject.name);
						} else {
								}
				}
	}

}
