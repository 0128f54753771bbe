/*
 * Checks the rules that menu and run rest on, one per test, each from Play's fresh start at
 * modi_menu on a cleared PlayerPrefs, driving input through Game and reading labels, PlayerPrefs,
 * Game.Status and printed lines.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that play rests on.</summary>
public class RuleTests : Play
{
	[Fact]
	public void AchievementsShowOneMessageAtATimeAndWriteAKeyOnlyOnceItsMessageShows()
	{
		play();
		slides(30);
		Assert.Equal("Modi Won Bihar", Scenes.messageLabel.text);
		Assert.True(PlayerPrefs.HasKey("biharwon"));
		Assert.False(PlayerPrefs.HasKey("damanwon"));
		// 130 frames at 1/60 s is about 2.2 s, enough for the first message to give way to the
		// next.
		Game.Wait(130);
		Assert.Equal("Modi Won Daman & Diu", Scenes.messageLabel.text);
		Assert.True(PlayerPrefs.HasKey("damanwon"));
	}

	[Fact]
	public void TheSoundSettingStartsOnWhileTheMusicSettingStaysUnsetAndSilent()
	{
		Assert.Equal("on", PlayerPrefs.GetString("sound"));
		Assert.False(PlayerPrefs.HasKey("music"));
		Game.Wait(10);
		Assert.DoesNotContain("sound: menu_music", lines);
	}

	[Fact]
	public void TheMenuCameraBouncesBackAtEitherEnd()
	{
		Transform cam = GameObject.Find("Main Camera").transform;
		Game.Swipe(300, 240, 500, 240);
		// furthest keeps the lowest x reached: the camera must overshoot below -0.5 past marker 0,
		// then settle back at 0.
		float furthest = 0;
		for (int i = 0; i < 60; i++) {
			Game.Wait(1);
			furthest = System.Math.Min(furthest, cam.position.x);
		}
		Assert.True(furthest < -0.5f);
		Assert.Equal(0, cam.position.x, 3);
		Assert.EndsWith("marker=0", Game.Status());

		// Three leftward swipes from marker 0 still stop at marker 2, the last, at x 20.
		for (int i = 0; i < 3; i++) {
			Game.Swipe(500, 240, 300, 240);
			Game.Wait(70);
		}
		Assert.EndsWith("marker=2", Game.Status());
		Assert.Equal(20, cam.position.x, 3);
	}

	[Fact]
	public void PausingIsIgnoredWhileTheStopPanelShows()
	{
		play();
		Assert.True(runUntil(() => stopped, 3000));
		// Counting clicks before the press shows that pause gave no click sound while stopped.
		int clicks = count("sound: click");
		Game.Click("pause");
		Game.Wait(40);
		Assert.Contains(" paused=no ", Game.Status());
		Assert.Equal(clicks, count("sound: click"));
	}

	[Fact]
	public void DiagonalSwipesMoveNothing()
	{
		play();
		Game.Swipe(300, 200, 400, 300);
		Game.Touch(300, 200, 400, 300);
		Game.Wait(6);
		Assert.Equal(0, runner.x);
		Assert.Equal(0, runner.y);
	}

	[Fact]
	public void AJumpEndsASlide()
	{
		play();
		Game.Key("down");
		Game.Key("up");
		Game.Wait(1);
		Assert.Equal("v2_jump", clip);
		// Waits for the landing; the clip turns back to v2_run a frame later.
		Assert.True(runUntil(() => runner.y == 0, 300));
		Game.Wait(1);
		Assert.Equal("v2_run", clip);
	}

	[Fact]
	public void PickupsHideWhileTheShieldBarShows()
	{
		play();
		// 78 plus half a track is the first track's middle, just past which pickups are checked.
		Assert.True(runTo(78 + Scenes.TrackLength / 2 + 4));
		Assert.True(Scenes.shieldBar.activeSelf);
		Assert.Null(GameObject.Find("magnet(Clone)"));
		Assert.Null(GameObject.Find("shield(Clone)"));
	}
}
