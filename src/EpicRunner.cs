/*
 * Runs the player loop. Start fetches the PlayerManager and TrackManager on the same GameObject
 * and builds the first track, and each frame then moves the player unless play is stopped. Hazard,
 * pause and shield events from other scripts set the stop flag and the shield flag. A crash plays
 * the death animation and slides in the stop panel; resuming clears the stop and hides that panel.
 */
using UnityEngine;

/* ------------------------------------
    controls the flow
   ------------------------------------*/
public class EpicRunner : MonoBehaviour
{
    private PlayerManager playerManager;
    private TrackManager trackManger;
    public GameObject stopPanel;
    public Animation playerAnimation;

    private bool stopPlayer = false;
    /// <summary>
    /// Every shield event flips this flag rather than setting it, so its value depends on pickups
    /// and losses alternating.
    /// </summary>
    private bool shieldOn = false;

    // use this before start function
    void OnEnable()
    {
        AutoRickshaw.playerEntered += new AutoRickshaw.triggerHandler(hitBy);
        Lorry.playerEntered += new Lorry.triggerHandler(hitByLorry);
        RoadBlocks.playerEntered += new RoadBlocks.triggerHandler(hitBy);
        PauseButtonHandler.pauseGame += new PauseButtonHandler.eventHandler(pauseGame);
        PauseButtonHandler.resumeGame += new PauseButtonHandler.eventHandler(resumeGame);
        Shield.playerEntered += new Shield.triggerHandler(shieldToggle);
        PlayerManager.shieldLost += new PlayerManager.messenger(shieldToggle);
    }

    // deactivate the events
    void OnDisable()
    {
        AutoRickshaw.playerEntered -= new AutoRickshaw.triggerHandler(hitBy);
        Lorry.playerEntered -= new Lorry.triggerHandler(hitByLorry);
        RoadBlocks.playerEntered -= new RoadBlocks.triggerHandler(hitBy);
        PauseButtonHandler.pauseGame -= new PauseButtonHandler.eventHandler(pauseGame);
        PauseButtonHandler.resumeGame -= new PauseButtonHandler.eventHandler(resumeGame);
        Shield.playerEntered -= new Shield.triggerHandler(shieldToggle);
        PlayerManager.shieldLost -= new PlayerManager.messenger(shieldToggle);
    }
	
	// Use this for initialization
	void Start () {
        playerManager = gameObject.GetComponent<PlayerManager>();
        trackManger = gameObject.GetComponent<TrackManager>();
        trackManger.createFirstTrack();
        // Flips shieldOn from false to true, so the run begins shielded until the first shield
        // event flips it back.
        shieldToggle();
	}
	
	// Update is called once per frame
	void Update () {
        if (!stopPlayer)
        {
            playerManager.move();
        }
	}

    // this event triggers when player hits a roadblock or an auto
    void hitBy() {
		if (!shieldOn) {
            playerAnimation.Stop();
            playerAnimation.Play("v2_die_back");
			stopPlayer = true;
			stopPanel.SetActive(true);
			// The panel is activated before the tween starts, so it is visible while it slides in.
			LeanTween.moveLocalY(stopPanel, -135.0f, 0.5f).setEase(LeanTweenType.easeOutElastic);
		}
    }

    void hitByLorry()
    {
        // A lorry hit is ignored while the slide animation is playing, so sliding under the lorry
        // avoids the crash; an active shield also prevents it.
        if (!playerAnimation.IsPlaying("v2_slide") && !shieldOn) {
            playerAnimation.Stop();
            playerAnimation.Play("v2_die_back");
			stopPlayer = true;
			stopPanel.SetActive(true);
			LeanTween.moveLocalY(stopPanel, -135.0f, 0.5f).setEase(LeanTweenType.easeOutElastic);
        }
    }
    //---------------------------------------

    // this event triggers when user click on pause button or on escape key
    void pauseGame()
    {
        stopPlayer = true;
    }

    // this event triggers when user resumes the game
    void resumeGame()
    {
        stopPlayer = false;
        // Also reached after a crash: resuming clears stopPlayer and removes the stop panel if it
        // is showing.
        if (stopPanel.activeSelf)
        {
            stopPanel.SetActive(false);
            LeanTween.moveLocalY(stopPanel, -781.0f, 0.5f).setEase(LeanTweenType.easeOutElastic);
        }
    }
    //------------------------------------------

    // this event triggers when player hits a shield
    void shieldToggle()
    {
        if (!shieldOn)
        {
            shieldOn = true;
        }
        else
        {
            shieldOn = false;
        }
    }
	//-----------------------------------------------------
}
