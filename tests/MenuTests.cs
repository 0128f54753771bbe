using UnityEngine;
using Xunit;

/// <summary>The menu, info and achievements scenes, and the settings they keep.</summary>
public class MenuTests : Play
{
	/// <summary>
	/// Throws a NullReferenceException when no active object has that name, since Find then gives
	/// null.
	/// </summary>
	static string sprite(string button)
	{
		return GameObject.Find(button).GetComponent<UISprite>().spriteName;
	}

	[Fact]
	public void ButtonsLoadTheirScenes()
	{
		Assert.Equal("modi_menu", Application.loadedLevelName);
		go("info", "info_scene");
		go("back", "modi_menu");
		go("achievements", "achievements");
		go("back", "modi_menu");
		play();
	}

	[Fact]
	public void FacebookAndBadgeOpenTheirPages()
	{
		Game.Click("facebook");
		Assert.Equal(1, count("url: https://www.facebook.com/pages/example-page/0000000000"));
		go("info", "info_scene");
		Game.Click("badge");
		Assert.Equal(1, count("url: http://studio.example/"));
	}

	[Fact]
	public void MusicTurnedOnPlaysOnAcrossScenesUntilTurnedOff()
	{
		Assert.Equal("music_off", sprite("music"));
		Game.Click("music");
		Assert.Equal("music_on", sprite("music"));
		Assert.Equal("on", PlayerPrefs.GetString("music"));
		go("info", "info_scene");
		go("back", "modi_menu");
		Assert.Equal("music_on", sprite("music"));
		Assert.True(GameObject.Find("menu_music").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, count("sound: menu_music"));

		Game.Click("music");
		Assert.Equal("off", PlayerPrefs.GetString("music"));
		Assert.False(GameObject.Find("menu_music").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void SoundOffSilencesEveryEffectAndOnBringsThemBack()
	{
		Game.Click("sound");
		Assert.Equal("sound_off", sprite("sound"));
		// lines[before..] keeps only what is printed after sound was turned off.
		int before = lines.Length;
		play();
		Game.Key("up");
		Game.Wait(200);
		Game.Key("down");
		Game.Click("pause");
		Assert.DoesNotContain(lines[before..], l => l.StartsWith("sound:"));

		Game.Start();
		Assert.Equal("sound_off", sprite("sound"));
		Game.Click("sound");
		play();
		Game.Key("down");
		// The slice still covers the silent run, so these sounds can only come from the run after
		// sound was turned back on.
		foreach (string clip in new[] { "click", "shield_sfx", "slide_sfx" }) {
			Assert.Contains("sound: " + clip, lines[before..]);
		}
	}

	[Fact]
	public void SwipesMoveTheMenuCameraBetweenMarkersAndAClickSelectsTheCharacter()
	{
		Transform cam = GameObject.Find("Main Camera").transform;
		Game.Swipe(500, 240, 300, 240);
		Game.Wait(60);
		Assert.Equal("modi_menu music=music_off sound=sound_on marker=1", Game.Status());
		// Markers lie 10 apart on x, and a leftward swipe moves the camera one marker to the
		// right; precision 3 compares to three decimals.
		Assert.Equal(10, cam.position.x, 3);
		Game.Touch(500, 240, 300, 240);
		Game.Wait(60);
		Assert.Equal(20, cam.position.x, 3);
		// A press and release at one point is a click, not a swipe: with the camera at marker 2 it
		// picks character_2.
		Game.Swipe(400, 240, 400, 240);
		Assert.Contains("log: selected character character_2", lines);
	}

	[Fact]
	public void UnlockedStatesShowTickedUntilReset()
	{
		play();
		slides(25);
		Assert.Equal("Modi Won Bihar", Scenes.messageLabel.text);
		Assert.True(PlayerPrefs.HasKey("biharwon"));

		Game.Start();
		go("achievements", "achievements");
		Assert.Equal("achievements ticked=biharwon", Game.Status());
		// The camera still takes a swipe after standing still for a while.
		Game.Wait(20);
		Game.Swipe(500, 240, 300, 240);
		Assert.Contains("log: second press pos (300.0, 240.0)", lines);
		// Reset clears every key, sound included; one frame lets the ticks update.
		Game.Click("reset");
		Game.Wait(1);
		Assert.Equal("achievements ticked=", Game.Status());
		Assert.False(PlayerPrefs.HasKey("biharwon"));
		Assert.False(PlayerPrefs.HasKey("sound"));
	}
}
