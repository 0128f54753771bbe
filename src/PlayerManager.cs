/*
 * Runs the player of a three-lane runner. Each call to move turns swipe, mouse and keyboard input
 * into lane changes, jumps and slides. It advances the voodoo anchor forward and places the
 * visible model on the track by casting a ray down from a lane offset. It also counts down the
 * magnet, shield and slide timers and updates their progress bars. Trigger objects reach it only
 * through static events subscribed in OnEnable, which set flags or timers that move acts on. Input
 * from every source goes through the leftKey, rightKey, upKey and downKey flags, which resetKeys
 * clears once an action is taken.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {

	// Event Triggers
	// ________________
	public delegate void achievementHandler( int val );

	/// <summary>
	/// Raised with 1 for each slide and each jump.
	/// </summary>
	public static event achievementHandler upSlide;
	public static event achievementHandler upJump;

	// ________________

	// Objects
	// ________________
	public Transform model;
	public Transform voodoo;

	public float cameraDistance = 10.0f;
	/// <summary>
	/// sideDistance is the lateral offset of the outer lanes from voodoo. switchSpeed is the part
	/// of it covered per call, not per second: 1.5 at 0.7 takes three calls, giving 0.7, 1.4 and
	/// then 1.5.
	/// </summary>
	public float sideDistance = 1.5f;
	public float switchSpeed = 0.7f;
	public float jumpForce = 0.7f;
	public float jumpDownForce = 1.4f;
	public float pathPosition = 0.0f;

	/// <summary>
	/// 1 &lt;&lt; 8 selects layer 8, the only layer the ground rays test against.
	/// </summary>
	public int layerTrack = 1 << 8;
	public int layerRamp = 1 << 9;

	public Collider playerGroupCollider;

	public Animation playerAnimationComp;

	// UI Items
	// ________________
	public UILabel magnetLabel;

	public GameObject magnetPbar;
	public GameObject shieldPbar;

	public GameObject shieldEffect;

	// ________________

	// Sound effects
	//_______________
	public AudioClip shield_sfx;
	public AudioClip magnet_sfx;
	public AudioClip jump_sfx;
	public AudioClip slide_sfx;
	// ________________


	private RaycastHit hit;
	private Vector3 floorPosition;

	/// <summary>
	/// Vertical displacement subtracted from the model's height on each call: negative rises and
	/// positive falls. Gravity adds 0.5 per second of frame time.
	/// </summary>
	private float ySpeed = 0.0f;
	private float runSpeed = 12.0f;
	private float gravity = 0.5f;

	/// <summary>
	/// 0 on the ground and 1 in the air. 90 marks a down-press while airborne for the rest of that
	/// updateKeys call.
	/// </summary>
	private uint jumpState = 0;

	/// <summary>
	/// Current lateral offsets used by raycastAndMove; each lane change resets the matching one to
	/// its starting value.
	/// </summary>
	private float moveRightCount = 5.0f;
	private float moveLeftCount = 5.0f;
	private float moveCenterCount = 0.0f;

	private Vector3 coordinateOnPath;
	private Vector3 pointBehind;
	private Vector3 pointAhead;

	private Vector3 cameraPosition;

	private bool stopPlayer = false;
	private bool nudgePlayer = false;

	//Bonuses
	//_______________
	private bool magnetOn = false;
	private bool slidingOn = false;
	private bool shieldOn = false;

	private float magnetCountLimit;
	private float slideCount;
	private float shieldCount;
	//_______________

	//For movements
	//_______________
	public enum moveState {
		left,
		center,
		right

	}
	
	/// <summary>
	/// new moveState() yields the zero value, left, unless the Inspector supplies another.
	/// </summary>
	public moveState playerMoveState = new moveState ();

	public enum moveType {
		leftToCenter,
		centerToRight,
		rightToCenter,
		centerToLeft
	}

	/// <summary>
	/// Records which transition is in progress; while the state is center, raycastAndMove reads it
	/// to know which side to slide in from.
	/// </summary>
	public moveType playerMoveType = new moveType ();

	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;

	private bool leftKey,rightKey,upKey,downKey;
	//_______________


	public delegate void messenger();
	public static event messenger shieldLost;

	private void OnEnable() {

		Magnet.playerEntered += new Magnet.triggerHandler (gotMagnet);
		Shield.playerEntered += new Shield.triggerHandler (gotShield);
		EndTrigger.playerExited += new EndTrigger.triggerHandler (increaseRunSpeed);
		ObstacleNudge.playerEntered += new ObstacleNudge.triggerHandler (nudge);
		ObstacleStop.playerEntered += new ObstacleStop.triggerHandler (stopAtEnd);
		MegaJumper.playerEntered += new MegaJumper.triggerHandler (megaJump);

	}

	private void Start() {
		
		magnetLabel.text = string.Empty;
		// The player starts each run with a shield.
		gotShield ();
	}
	
	
	private void OnDisable() {
		Magnet.playerEntered -= new Magnet.triggerHandler (gotMagnet);
		Shield.playerEntered -= new Shield.triggerHandler (gotShield);
		EndTrigger.playerExited -= new EndTrigger.triggerHandler (increaseRunSpeed);
		ObstacleNudge.playerEntered -= new ObstacleNudge.triggerHandler (nudge);
		ObstacleStop.playerEntered -= new ObstacleStop.triggerHandler (stopAtEnd);
		MegaJumper.playerEntered -= new MegaJumper.triggerHandler (megaJump);
	}

	private void nudge(Collider e) {
		nudgePlayer = true;
	}

	private void stopAtEnd(Collider e) {
		stopPlayer = true;
	}

	// the mega jumper jumps as the up key would
	private void megaJump(Collider e) {
		// Sets the same flag a swipe up would, so the next updateKeys handles it and only if the
		// player is grounded.
		upKey = true;
	}

	//For touch(swipe) controls
	public void resetKeys() {
		
		leftKey = false;
		rightKey = false;
		upKey = false;
		downKey = false;
		
	}


	public void updateTouch() {
		//if there are touches processing
		if (Input.touches.Length > 0) {
			
			//Store the first touch event
			Touch t = Input.GetTouch (0);
			//On touch began
			if (t.phase == TouchPhase.Began) {
				// Only the first touch is tracked.
				firstPressPos = new Vector2 (t.position.x, t.position.y);
				
			}
			//on touch end
			if (t.phase == TouchPhase.Ended) {
				//store second vector
				
				secondPressPos = new Vector2 (t.position.x, t.position.y);

				//create a vector from our 2 points
				currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				//Normalize vector (always 1)
				currentSwipe.Normalize ();
				//swipe up
				if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
					// After Normalize the swipe is a unit vector, and each direction needs the
					// cross component between -0.5 and 0.5, which means within 30 degrees of the
					// axis. A drag of (30,40) becomes (0.6,0.8) and matches no direction; a press
					// without movement normalizes to zero and matches none.
					upKey = true;
				}
				//swipe down
				if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
					downKey = true;
				}
				//swipe left
				if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
					leftKey = true;
				}
				//swipe right
				if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
					rightKey = true;
				}
				
			}
			
		}
	}
	
	//for mouse(swipe) controls
	public void updateMouse() {
		//on press
		if (Input.GetMouseButtonDown (0)) {
			firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		}
		//on release
		if (Input.GetMouseButtonUp (0)) {

			//store second vector
			secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			//create a vector from our 2 points
			currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			//Normalize vector (always 1)
			currentSwipe.Normalize ();
			//swipe up
			if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f 
			    && jumpState == 0
			    ) {
				// Unlike the touch path, the mouse path accepts an up swipe only while grounded.
				upKey = true;
			}
			//swipe down
			if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
				downKey = true;
			}
			//swipe left
			if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				leftKey = true;
			}
			//swipe right
			if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				rightKey = true;
			}
			
		}
	}

	//For keyboard controls
	public void updateKeys() {

		// Key presses and swipe flags are handled alike. A flag that leads to no action, such as
		// right while already in the right lane, is not cleared here.
		if (Input.GetKeyDown ("right") || rightKey==true) {
						//player from middle goes right
			if( playerMoveState == moveState.center ) {
								playerMoveState = moveState.right;
								playerMoveType = moveType.centerToRight;
								// Starts the outward offset at zero so raycastAndMove grows it
								// toward sideDistance.
								moveRightCount = 0.0f;
								resetKeys();
				} else if (playerMoveState == moveState.left) {
								playerMoveState = moveState.center;
								playerMoveType = moveType.leftToCenter;
								// Moves to the center start from the full side offset and shrink
								// to zero.
								moveCenterCount = sideDistance;
								resetKeys();
				}

		}

		if (Input.GetKeyDown ("left") || leftKey==true) {
						//player from middle goes left
			if( playerMoveState == moveState.center) {
								playerMoveState = moveState.left;
								playerMoveType = moveType.centerToLeft;
								moveLeftCount = 0.0f;
								resetKeys();
				} else if (playerMoveState == moveState.right) {
								playerMoveState = moveState.center;
								playerMoveType = moveType.rightToCenter;
								moveCenterCount = sideDistance;
								resetKeys();
				}
		}

		if (Input.GetKeyDown ("space") || Input.GetKeyDown ("up") || upKey==true) {
			//player jumps
			if(jumpState == 0) {
				// Negative ySpeed lifts the model. At 60 frames per second, gravity adds about
				// 0.0083 per frame, so it takes about 84 frames to cancel 0.7.
				ySpeed -= jumpForce;
				resetKeys();

				// Ending the slide and playing the jump sound happen only when upJump has a
				// subscriber.
				if(upJump != null) {
					slidingOn = false;

					upJump(1);
					if (PlayerPrefs.GetString ("sound") == "on") {

						audio.PlayOneShot (jump_sfx);
					}
				}
			}
		}

		if (Input.GetKeyDown ("down") || downKey == true) {
			if(jumpState == 1) {
				// 90 is neither 0 nor 1, so the slide check just below does not also fire on the
				// same press; raycastAndMove sets it back to 0 or 1 on the next call.
				jumpState = 90;
				// Adds 1.4 of downward speed for a fast drop.
				ySpeed += jumpDownForce;
				resetKeys();
			}
		}

		if (Input.GetKeyDown ("down") || downKey == true) {
			//player slide
			if(jumpState == 0) {
				slidingOn = true;
				upSlide(1);
				// The slide lasts one second because move subtracts 1 per second from slideCount.
				slideCount = 1.0f;
				resetKeys();

				if (PlayerPrefs.GetString ("sound") == "on") {
					
					audio.PlayOneShot (slide_sfx);
				}

			}
		}

	}

	private void raycastAndMove() {


			//moveRight
			if (playerMoveState == moveState.right) {
				// Grows the offset by switchSpeed per call and clamps it at sideDistance.
				if (moveRightCount + switchSpeed < sideDistance) {
					moveRightCount += switchSpeed;
				} else {
					moveRightCount = sideDistance;
				}
				Vector3 origin = voodoo.position + new Vector3 (1, 0, 0) * moveRightCount;
				// The ray goes straight down from the offset point and tests only the track layer;
				// with no hit, floorPosition keeps its last value.
				if (Physics.Raycast (origin, new Vector3 (0.0f, -1, 0.0f), out hit, Mathf.Infinity, layerTrack)) {
					Debug.DrawRay (origin, new Vector3 (0.0f, -1, 0.0f) * hit.distance);
					floorPosition = hit.point;
				}
			}
		//moveLeft
		else if (playerMoveState == moveState.left) {
			if( moveLeftCount + switchSpeed < sideDistance) {
				moveLeftCount += switchSpeed;
			}
			else {
				moveLeftCount = sideDistance;
			}
			Vector3 origin = voodoo.position - new Vector3( 1,0,0) * moveLeftCount;
			if( Physics.Raycast (origin, new Vector3( 0.0f, -1, 0.0f), out hit, Mathf.Infinity ,layerTrack)) {
				Debug.DrawRay (origin, new Vector3( 0.0f, -1, 0.0f)* hit.distance);
				floorPosition = hit.point;
			}
		}
		
		//moveCenter from left
		else if (playerMoveType == moveType.leftToCenter) {
			// Shrinks the center offset by switchSpeed and clamps it at zero; with 1.5 and 0.7
			// that gives 0.8, then 0.1, then 0.
			if( moveCenterCount - switchSpeed > 0.0f) {

				moveCenterCount -= switchSpeed;
			}
			else {
				moveCenterCount = 0.0f;
			}
			Vector3 origin = voodoo.position - new Vector3( 1,0,0) * moveCenterCount;
			if( Physics.Raycast (origin, new Vector3( 0.0f, -1, 0.0f), out hit, Mathf.Infinity, layerTrack)) {
				Debug.DrawRay (origin, new Vector3( 0.0f, -1, 0.0f)* hit.distance);
				floorPosition = hit.point;
			}
		}
		
		//moveCenter from right
		else if (playerMoveType == moveType.rightToCenter) {
			if( moveCenterCount - switchSpeed > 0.0f) {
				moveCenterCount -= switchSpeed;
			}
			else {
				moveCenterCount = 0.0f;
			}
			Vector3 origin = voodoo.position + new Vector3( 1,0,0) * moveCenterCount;
			if( Physics.Raycast (origin, new Vector3( 0.0f, -1, 0.0f), out hit, Mathf.Infinity, layerTrack)) {
				Debug.DrawRay (origin, new Vector3( 0.0f, -1, 0.0f)* hit.distance);
				floorPosition = hit.point;
			}
		}

		//move forward
		
		voodoo.Translate (Vector3.forward * runSpeed * Time.deltaTime);
		//move model up and down in jumps.
		ySpeed += gravity * Time.deltaTime;

		// The model takes x and z from the floor hit and only its height from the jump.
		Vector3 newFloorPos = new Vector3 (floorPosition.x, model.position.y - ySpeed, floorPosition.z);
		model.position = newFloorPos;
		
		// Landing snaps the model to the floor point and clears ySpeed and jumpState, which ends
		// the jump.
		if (model.position.y <= floorPosition.y) {
			ySpeed = 0;
			jumpState = 0;
			
			model.position = floorPosition;

			//animate on run
			if (slidingOn == false) {
				playerAnimationComp.Play ("v2_run");
			}
			
		} else {
			//animate when in air
			if( slidingOn == false) {
				playerAnimationComp.Play( "v2_jump");
			}
			// Marks the player airborne, so a new jump is refused and a down-press becomes a fast
			// drop.
			jumpState = 1;
		}
	}

	public void move() {
		
		//for nudging UI arrows
		if (nudgePlayer == true) {

						// A nudge reverses a move toward the center by pressing the key back
						// toward the lane it came from: after leftToCenter, leftKey sends the
						// player from center back to left. Forward movement and the ground ray are
						// skipped for that call.
						if (playerMoveType == moveType.centerToLeft) {

								leftKey = true;
								rightKey = false;

						} else if (playerMoveType == moveType.centerToRight) {

								leftKey = false;
								rightKey = true;

						} else if (playerMoveType == moveType.leftToCenter) {
								rightKey = false;
								leftKey = true;
						} else if (playerMoveType == moveType.rightToCenter) {
								leftKey = false;
								rightKey = true;
						}
						updateKeys ();
						nudgePlayer = false;
				
			//for when end of level hits
		} else if (stopPlayer == false) {
						// Once stopAtEnd has set stopPlayer, forward movement at runSpeed and
						// landing stop, while input handling below continues.
						raycastAndMove ();
		}
		updateTouch ();
		updateMouse ();
		updateKeys ();


		// The magnet lasts about 11 seconds because its value falls from 1.0 by 0.09 per second.
		if (magnetOn == true) {

			if(magnetCountLimit > 0.0f) {

				magnetPbar.GetComponent<UIProgressBar> ().value = magnetCountLimit;

				magnetCountLimit -= 0.09f*Time.deltaTime;
			
			}else {
				//if magnet is done
				magnetOn = false;
				// The group collider stays enabled only while the magnet runs, and gotMagnet
				// refuses a new magnet while it is enabled.
				playerGroupCollider.enabled = false;
				magnetPbar.SetActive(false);
			}
		}

		if( shieldOn == true) {

			if(shieldCount > 0.0f) {

				shieldPbar.GetComponent<UIProgressBar> ().value = shieldCount;

				shieldCount -= 0.09f*Time.deltaTime;

				if( audio.isPlaying == false) {
				}
			}else {
				//if shield is done
				shieldOn = false;
				// When the shield expires it also disables the group collider.
				playerGroupCollider.enabled = false;
				shieldPbar.SetActive(false);
				shieldEffect.SetActive(false);

				// Raised when the shield runs out.
				shieldLost();

			}
		}

		if (slidingOn == true) {
			if(slideCount > 0.0f) {

				playerAnimationComp.Play( "v2_slide");
				slideCount -= 1f*Time.deltaTime;
				
			}else {
				//if slide is done
				slidingOn = false;
			}
		}
	}

	private void gotMagnet() {
		
		//on touch of magnet
		
		if (playerGroupCollider.enabled == false) {
			// Enabling the group collider both marks the magnet active and blocks another magnet
			// until this one ends.
			playerGroupCollider.enabled = true;
			
			magnetOn = true;
			
			magnetCountLimit = 1.0f;
			
			magnetPbar.SetActive (true);

			if (PlayerPrefs.GetString ("sound") == "on") {

				audio.PlayOneShot(magnet_sfx);
			}

		}
	}

	private void gotShield() {
		
		shieldOn = true;
		
		shieldCount = 1.0f;

		shieldPbar.SetActive (true);

		shieldEffect.SetActive (true);

		if (PlayerPrefs.GetString ("sound") == "on") {
						
						audio.PlayOneShot (shield_sfx);
				}

	}
	
	//his speed is increased at a certain score point
	private void increaseRunSpeed(Collider e) {
		// Adds 1 for each EndTrigger exit while the speed is at or below 80, so it stops at 81,
		// reached from 12 after 69 exits.
		if (runSpeed <= 80) {
			runSpeed += 1;
		}
	}
	
	/// <summary>
	/// Restores the starting speed and grants a fresh shield.
	/// </summary>
	private void resetSpeed() {
		runSpeed = 12.0f;
		gotShield ();
	}

}
