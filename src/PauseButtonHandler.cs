/*
 * Slides the pause panel up or down on each click and raises pauseGame or resumeGame to match.
 * Clicks are ignored while the stop panel is active. panelDown tracks which way the next click
 * moves the panel.
 */
using UnityEngine;

public class PauseButtonHandler : MonoBehaviour {
	public GameObject pausePanel;
	private bool panelDown = true;
	public GameObject stopPanel;
	
	public delegate void eventHandler();
	public static event eventHandler pauseGame;
    public static event eventHandler resumeGame;
	
	void OnClick() {
		if (stopPanel.activeSelf == false) {
			if (panelDown) {
				pullUp();
			}
			else {
				pullDown();
			}
            if(PlayerPrefs.GetString ("sound")== "on") {
                audio.Play();
            }
		}
	}
	
	void pullUp() {
		LeanTween.moveLocalY(pausePanel, -135, 0.5f).setEase(LeanTweenType.easeOutElastic);
		panelDown = false;
		if (pauseGame != null) {
			pauseGame();
		}
	}
	
	public void pullDown() {
		LeanTween.moveLocalY(pausePanel, -830, 0.5f).setEase(LeanTweenType.easeOutElastic);
		panelDown = true;
		if (resumeGame != null) {
			resumeGame();
		}
	}
}
