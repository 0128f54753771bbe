/*
 * Tracks session counts reported by static events from the text, magnet, shield and player
 * scripts, and turns them into one-time unlocks stored as PlayerPrefs keys. Awake attaches the
 * handlers and OnDisable removes them, so counts change only while this component is enabled.
 * Every frame Update compares the counts with fixed thresholds. An unlock key is saved only when
 * showMessage accepts the message, and it accepts one only while no other banner is in flight;
 * resetMessagePanel reopens it 2.1 seconds later.
 */
using UnityEngine;

/*-----------------------------------------------------
 *  Script for unlocking states on achievements
-------------------------------------------------------*/
public class Achievements : MonoBehaviour {

    /// <summary>
    /// Panel moved along local X by the tweens in showMessage and resetMessagePanel; the two labels
    /// on it receive the unlock text and the requirement text.
    /// </summary>
    public GameObject messagePanel;
    public UILabel messageLabel;
    public UILabel factorLabel;
    
    public AudioClip unlock1;
    public AudioClip unlock2;

    private bool updateCompleted = false;
    /// <summary>
    /// True while a banner is in flight; showMessage refuses new messages until resetMessagePanel
    /// clears it.
    /// </summary>
    private bool messageComplete = false;
	
	/// <summary>
	/// Distance and votes are replaced by each reported value, while magnets, jumps, slides and
	/// shields are summed from the increments passed in.
	/// </summary>
	private int runCount = 0;
	private int magnetCount = 0;
	private int jumpCount = 0;
	private int slideCount = 0;
	private int voteCount = 0;
	private int shieldCount = 0;
	
	/// <summary>
	/// Local X positions of the banner: where it rests, where it stops to be read, and where it
	/// leaves to.
	/// </summary>
	private int startPosX = 495;
	private int midPosX = 12;
	private int endPosX = -450;

	void Awake(){
		// These events are static and keep a reference to this component until the matching
		// removal in OnDisable.
		TextManager.upDistance += new TextManager.achievementHandler(updateDistance);
		TextManager.upVote += new TextManager.achievementHandler(updateVote);
		Magnet.upMagnet += new Magnet.achievementHandler(updateMagnet);
		Shield.upShield += new Shield.achievementHandler(updateShield);
		PlayerManager.upJump += new PlayerManager.achievementHandler(updateJump);
		PlayerManager.upSlide += new PlayerManager.achievementHandler(updateSlide);
		
		// Every count is still at its initial zero here, so these calls write 0 under each key.
		PlayerPrefs.SetInt("runCount",runCount);
		PlayerPrefs.SetInt("magnetCount",magnetCount);
		PlayerPrefs.SetInt("jumpCount",jumpCount);
		PlayerPrefs.SetInt("slideCount",slideCount);
		PlayerPrefs.SetInt("voteCount",voteCount);
		PlayerPrefs.SetInt("shieldCount",shieldCount);
	}

	void OnDisable(){
		// A new delegate built from the same method on the same instance compares equal to the one
		// added in Awake, so -= removes it.
		TextManager.upDistance -= new TextManager.achievementHandler(updateDistance);
		TextManager.upVote -= new TextManager.achievementHandler(updateVote);
		Magnet.upMagnet -= new Magnet.achievementHandler(updateMagnet);
		Shield.upShield -= new Shield.achievementHandler(updateShield);
		PlayerManager.upJump -= new PlayerManager.achievementHandler(updateJump);
		PlayerManager.upSlide -= new PlayerManager.achievementHandler(updateSlide);
	}
	
	//this is only for testing prefs
	void resetPlayerPrefs(){
		// Deleting every key also clears all unlock flags, so every achievement can fire again.
		PlayerPrefs.DeleteAll();
	}

	void updateDistance(int val){
		// Assigned, not added: for example, 1400 followed by 1600 leaves 1600, which crosses the
		// 1500 threshold.
		runCount = val;
	}
	
	void updateMagnet(int val){
		// Accumulates; Magnet passes 1 per pickup, so each pickup raises the count by one.
		magnetCount += val;
	}
	
	void updateJump(int val){
		jumpCount += val;
	}
	
	void updateSlide(int val){
		slideCount += val;
	}
	
	void updateVote(int val){
		voteCount = val;
	}
	
	void updateShield(int val){
		shieldCount += val;
	}
	//------------------------------------
	
	void Update() {

        // Each check follows one pattern: the threshold is reached and the key is absent, and the
        // key is set only if showMessage displayed the banner. While a banner is busy the key
        // stays absent, so the check is retried on a later frame.
        if (slideCount >= 125 && !PlayerPrefs.HasKey("telanganawon")) {
            if (showMessage("Modi Won Telangana", "125 Slides")) {
                PlayerPrefs.SetInt("telanganawon", 1);
            }
        }
		// Checks run top to bottom, so when several thresholds become due at once the earliest in
		// this list wins the banner. For example, jumping straight to 2000 metres shows the 1500
		// unlock first, and the 2000 one about 2.1 seconds later.
		if (runCount >=1500 && !PlayerPrefs.HasKey("gujaratwon")) {
			if(showMessage("Modi Won Gujarat", "1500 Mts")) {
				PlayerPrefs.SetInt("gujaratwon", 1);
			}
		}
		if (runCount >=2000 && !PlayerPrefs.HasKey("keralawon")) {
			if(showMessage("Modi Won Kerala", "2000 Mts")) {
				PlayerPrefs.SetInt("keralawon", 1);
			}
		}
		if (runCount >=4000 && !PlayerPrefs.HasKey("nagalandwon")) {
			if(showMessage("Modi Won Nagaland", "4000 Mts")) {
				PlayerPrefs.SetInt("nagalandwon", 1);
			}
		}
		if (runCount >=5000 && !PlayerPrefs.HasKey("tripurawon")) {
			if(showMessage("Modi Won Tripura", "5000 Mts")) {
				PlayerPrefs.SetInt("tripurawon", 1);
			}
		}
        if (runCount >= 1000 && !PlayerPrefs.HasKey("andamanwon")) {
            if (showMessage("Modi Won andaman", "1000 Mts")) {
                PlayerPrefs.SetInt("andamanwon", 1);
            }
        }
		// Magnet thresholds are not in ascending order; the 10-magnet check comes last, which
		// matters only when several become due together.
		if(magnetCount >=5  && !PlayerPrefs.HasKey("arunachalwon")){
			if(showMessage("Modi Won Arunachal", "5 Magnets")) {
				PlayerPrefs.SetInt("arunachalwon", 1);
			}
		}
		if(magnetCount >=15  && !PlayerPrefs.HasKey("haryanawon")){
			if(showMessage("Modi Won Haryana", "15 Magnets")) {
				PlayerPrefs.SetInt("haryanawon", 1);
			}
		}
		if(magnetCount >=20  && !PlayerPrefs.HasKey("mpwon")){
			if(showMessage("Modi Won Madhya Pradesh", "20 Magnets")) {
				PlayerPrefs.SetInt("mpwon", 1);
			}
		}
		if(magnetCount >=25  && !PlayerPrefs.HasKey("orissawon")){
			if(showMessage("Modi Won Orissa", "25 Magnets")) {
				PlayerPrefs.SetInt("orissawon", 1);
			}
		}
		if(magnetCount >=50  && !PlayerPrefs.HasKey("upwon")){
			if(showMessage("Modi Won Uttar Pradesh", "50 Magnets")) {
				PlayerPrefs.SetInt("upwon", 1);
			}
		}
		if(magnetCount >=10  && !PlayerPrefs.HasKey("chandigarghwon")){
			if(showMessage("Modi Won Chandigarh", "10 Magnets")) {
				PlayerPrefs.SetInt("chandigarghwon", 1);
			}
		}
		// Jump unlocks read jumpCount, which grows by whatever PlayerManager.upJump passes.
		if(jumpCount >=25  && !PlayerPrefs.HasKey("assamwon")){
			if(showMessage("Modi Won Assam", "25 Jumps")) {
				PlayerPrefs.SetInt("assamwon", 1);
			}
		}
		if(jumpCount >=50  && !PlayerPrefs.HasKey("himachalwon")){
			if(showMessage("Modi Won Himachal", "50 Jumps")) {
				PlayerPrefs.SetInt("himachalwon", 1);
			}
		}
		if (runCount >=3000  && !PlayerPrefs.HasKey("maharashtrawon")){
			if(showMessage("Modi Won Maharashtra", "3000 Mts")) {
				PlayerPrefs.SetInt("maharashtrawon", 1);
			}
		}
		if(jumpCount >=75  && !PlayerPrefs.HasKey("punjabwon")){
			if(showMessage("Modi Won Punjab", "75 Jumps")) {
				PlayerPrefs.SetInt("punjabwon", 1);
			}
		}
		if(jumpCount >=100  && !PlayerPrefs.HasKey("uttarakhandwon")){
			if(showMessage("Modi Won Uttarakhand", "100 Jumps")) {
				PlayerPrefs.SetInt("uttarakhandwon", 1);
			}
		}
		if(jumpCount >=35  && !PlayerPrefs.HasKey("dnwon")){
			if(showMessage("Modi Won Dadra", "35 Jumps")) {
				PlayerPrefs.SetInt("dnwon", 1);
			}
		}
		if(slideCount >=25  && !PlayerPrefs.HasKey("biharwon")){
			if(showMessage("Modi Won Bihar", "25 Slides")) {
				PlayerPrefs.SetInt("biharwon", 1);
			}
		}
		if(slideCount >=55  && !PlayerPrefs.HasKey("jammuwon")){
			if(showMessage("Modi Won Jammu Kashmir", "55 Slides")) {
				PlayerPrefs.SetInt("jammuwon", 1);
			}
		}
		if(slideCount >=70  && !PlayerPrefs.HasKey("manipurwon")){
			if(showMessage("Modi Won Manipur", "70 Slides")) {
				PlayerPrefs.SetInt("manipurwon", 1);
			}
		}
		if(slideCount >=85  && !PlayerPrefs.HasKey("rajasthanwon")){
			if(showMessage("Modi Won Rajasthan", "85 Slides")) {
				PlayerPrefs.SetInt("rajasthanwon", 1);
			}
		}
		if(slideCount >=200  && !PlayerPrefs.HasKey("bengalwon")){
			if(showMessage("Modi Won Bengal", "200 Slides")) {
				PlayerPrefs.SetInt("bengalwon", 1);
			}
		}
		if(slideCount >=30  && !PlayerPrefs.HasKey("damanwon")){
			if(showMessage("Modi Won Daman & Diu", "30 Slides")) {
				PlayerPrefs.SetInt("damanwon", 1);
			}
		}
		if(voteCount >=2000  && !PlayerPrefs.HasKey("bengalwon")){
			if(showMessage("Modi Won West Bengal", "2000 Votes")) {
				PlayerPrefs.SetInt("bengalwon", 1);
			}
		}
		if(voteCount >=200  && !PlayerPrefs.HasKey("chhattisgarhwon")){
			if(showMessage("Modi Won Chhattisgar", "200 Votes")) {
				PlayerPrefs.SetInt("chhattisgarhwon", 1);
			}
		}
		if(voteCount >=600  && !PlayerPrefs.HasKey("jharkhandwon")){
			if(showMessage("Modi Won Jharkhand", "600 Votes")) {
				PlayerPrefs.SetInt("jharkhandwon", 1);
			}
		}
		if(slideCount >=95  && !PlayerPrefs.HasKey("sikkimwon")){
			if(showMessage("Modi Won Sikkim", "95 Slides")) {
				PlayerPrefs.SetInt("sikkimwon", 1);
			}
		}
		if(voteCount >=800  && !PlayerPrefs.HasKey("meghalayawon")){
			if(showMessage("Modi Won Meghalaya", "800 Votes")) {
				PlayerPrefs.SetInt("meghalayawon", 1);
			}
		}
		if(voteCount >=1000  && !PlayerPrefs.HasKey("pondicherrywon")){
			if(showMessage("Modi Won Pondicherry", "1000 Votes")) {
				PlayerPrefs.SetInt("pondicherrywon", 1);
			}
		}
		if(voteCount >=400  && !PlayerPrefs.HasKey("delhiwon")){
			if(showMessage("Modi Won Delhi", "400 Votes")) {
				PlayerPrefs.SetInt("delhiwon", 1);
			}
		}
		if(voteCount >=1200  && !PlayerPrefs.HasKey("seemandhrawon")){
			if(showMessage("Modi Won Seemandhra", "1200 Votes")) {
				PlayerPrefs.SetInt("seemandhrawon", 1);
			}
		}
		if(voteCount >=200  && !PlayerPrefs.HasKey("chhattisgarhwon")){
			if(showMessage("Modi Won Chhattisgarh", "200 Votes")) {
				PlayerPrefs.SetInt("chhattisgarhwon", 1);
			}
		}
		// Shield unlocks count the pickups reported through Shield.upShield.
		if(shieldCount >=5  && !PlayerPrefs.HasKey("goawon")){
			if(showMessage("Modi Won Goa", "5 Shields")){
				PlayerPrefs.SetInt("goawon", 1);
			}
		}
		if(shieldCount >=10  && !PlayerPrefs.HasKey("karnatakawon")){
			if(showMessage("Modi Won Karnataka", "10 Shields")){
				PlayerPrefs.SetInt("karnatakawon", 1);
			}
		}
		if(shieldCount >=20  && !PlayerPrefs.HasKey("mizoramwon")){
			if(showMessage("Modi Won Mizoram", "20 Shields")){
				PlayerPrefs.SetInt("mizoramwon", 1);
			}
		}
		if(shieldCount >=35  && !PlayerPrefs.HasKey("tnwon")){
			if(showMessage("Modi Won Tamil Nadu", "35 Shields")){
				PlayerPrefs.SetInt("tnwon", 1);
			}
		}
		if(shieldCount >=15  && !PlayerPrefs.HasKey("lakswon")){
			if(showMessage("Modi Won Lakshadweep", "15 Shields")){
				PlayerPrefs.SetInt("lakswon", 1);
			}
		}
    }
	
	/// <summary>
	/// Sends the banner back to startPosX over one second and at once clears messageComplete, so
	/// the next due unlock can start while that tween runs.
	/// </summary>
	void resetMessagePanel(){
		LeanTween.moveLocalX(messagePanel, startPosX, 1.0f);
		messageComplete = false;
	}
	
	/// <summary>
	/// Returns true only when it started a banner, which callers treat as permission to save the
	/// unlock key.
	/// </summary>
	bool showMessage(string msg, string factor){
        if (!messageComplete) {
            messageComplete = true;
			messageLabel.text = msg;
			factorLabel.text = factor;
            // Timeline from the call: the banner slides to midPosX during 0–1 s and to endPosX
            // during 2–3 s, and resetMessagePanel runs at 2.1 s.
            LeanTween.moveLocalX(messagePanel, midPosX, 1.0f).setEase(LeanTweenType.easeOutElastic);
            LeanTween.moveLocalX(messagePanel, endPosX, 1.0f).setEase(LeanTweenType.easeOutElastic).setDelay(2.0f);
            LeanTween.delayedCall(2.1f, resetMessagePanel);

            // Integer Random.Range excludes its upper bound, giving 0–9: values 6–9 play unlock1
            // (4 in 10) and 0–5 play unlock2 (6 in 10).
            if (Random.Range(0, 10) > 5) {
                audio.PlayOneShot(unlock1);
            }
            else {
                audio.PlayOneShot(unlock2);
            }
            return true;
        }
        return false;
    }
}
