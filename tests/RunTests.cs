/*
 * Drives whole runs in world_1: the constructor clicks play from the menu, and each test steers
 * with Play's runUntil, runTo and ahead, then checks the runner's position, its Animation clip,
 * the labels and bars of Scenes, printed lines and objects found by name. Spawned objects are
 * found by their "(Clone)" names and obstacles by rays on Scenes.ObstacleLayer, so fixed distances
 * such as 78 or 108.5 rest on the tracks a run meets.
 */
using UnityEngine;
using Xunit;

/// <summary>The run in world_1, from the menu's play button.</summary>
public class RunTests : Play
{
	public RunTests()
	{
		play();
	}

	/// <summary>
	/// Names are tried in the order given; the first with an active object wins, else null.
	/// </summary>
	static GameObject find(params string[] names)
	{
		foreach (string name in names) {
			if (GameObject.Find(name) is GameObject found) {
				return found;
			}
		}
		return null;
	}

	[Fact]
	public void TheRunnerRunsForwardAndSpeedsUpAtEachTracksEnd()
	{
		// 60 frames are one second, so a gain of 12 is a speed of 12 a second, and 13 once the
		// first track ends; precision 1 compares to one decimal.
		float z = runner.z;
		Game.Wait(60);
		Assert.Equal(z + 12, runner.z, 1);
		// The label shows the voodoo object's distance from the origin, rounded with RoundToInt.
		Assert.Equal(Mathf.RoundToInt(Vector3.Distance(Vector3.zero, GameObject.Find("voodoo").transform.position)).ToString(), Scenes.distanceLabel.text);
		Assert.Equal("v2_run", clip);

		Assert.True(runTo(140));
		z = runner.z;
		Game.Wait(60);
		Assert.Equal(z + 13, runner.z, 1);
	}

	[Fact]
	public void KeysMouseSwipesAndTouchSwipesChangeLanes()
	{
		Game.Key("left");
		Game.Wait(6);
		// Lanes lie 2.5 apart at -2.5, 0 and 2.5; swipes a little off level below still count as
		// sideways.
		Assert.Equal(-2.5f, runner.x);
		Game.Swipe(300, 240, 400, 250);
		Game.Wait(6);
		Assert.Equal(0, runner.x);
		Game.Touch(300, 240, 400, 230);
		Game.Wait(6);
		Assert.Equal(2.5f, runner.x);
		// Already in the rightmost lane, right moves nothing.
		Game.Key("right");
		Game.Wait(6);
		Assert.Equal(2.5f, runner.x);
	}

	[Fact]
	public void AJumpRisesAndADownKeyInTheAirDropsTheRunnerWithoutASlide()
	{
		Game.Key("up");
		Game.Wait(10);
		Assert.True(runner.y > 5);
		Assert.Equal("v2_jump", clip);
		Game.Key("down");
		Game.Wait(10);
		Assert.Equal(0, runner.y);
		Assert.Equal("v2_run", clip);
		Assert.DoesNotContain("sound: slide_sfx", lines);

		Game.Touch(400, 200, 400, 300);
		Game.Wait(30);
		Assert.True(runner.y > 10);
	}

	[Fact]
	public void ASlideLastsOneSecond()
	{
		Game.Key("down");
		Game.Wait(50);
		Assert.Equal("v2_slide", clip);
		Assert.Contains("sound: slide_sfx", lines);
		// Still sliding at frame 50 and running again by 65, so the slide ends near frame 60.
		Game.Wait(15);
		Assert.Equal("v2_run", clip);
	}

	static bool floorAt(float z)
	{
		// Casts down 10 from y 5 in the middle lane, seeing only layer 8 (mask 256): true if a
		// collider of that layer lies under that z.
		return Physics.Raycast(new Vector3(0, 5, z), new Vector3(0, -1, 0), out RaycastHit hit, 10, 1 << 8);
	}

	[Fact]
	public void TheNextTrackComesAtTheMiddleTriggerAndTheOldOneGoes()
	{
		GameObject game = GameObject.Find("game");
		game.SetActive(false);
		game.SetActive(true);
		// The first track starts at z 78: middle is its halfway trigger, next the start of the
		// following track.
		float middle = 78 + Scenes.TrackLength / 2, next = 78 + Scenes.TrackLength;
		Assert.True(runTo(middle - 1));
		// No floor 10 into the next track before the trigger, floor there just after it, and the
		// old track's middle gone once the runner is 4 into the next.
		Assert.False(floorAt(next + 10));
		Assert.True(runTo(middle + 2));
		Assert.True(floorAt(next + 10));
		Assert.True(floorAt(middle));
		Assert.True(runTo(next + 4));
		Assert.False(floorAt(middle));
	}

	[Fact]
	public void TracksSpawnCoinsRoadBlocksLorriesAutosAndPickupsInLanes()
	{
		Assert.True(runTo(175));
		GameObject[] spawned = {
			find("coin"), find("road_block_wood(Clone)", "road_block_cement(Clone)"), find("auto(Clone)"),
			find("magnet(Clone)", "shield(Clone)")
		};
		foreach (GameObject go in spawned) {
			Assert.NotNull(go);
			// Each must stand exactly on one of the three lane x values.
			Assert.Contains(go.transform.position.x, new[] { -2.5f, 0, 2.5f });
		}
		Assert.NotNull(find("lorry_left", "lorry_right"));
	}

	[Fact]
	public void CoinsTakenCountAsVotes()
	{
		GameObject text = GameObject.Find("text");
		text.SetActive(false);
		text.SetActive(true);
		int taken = 0;
		// Coin.playerEntered is static, so the handler is removed in finally to keep it out of
		// later tests.
		Coin.triggerHandler take = () => taken++;
		Coin.playerEntered += take;
		// Steers, without dodging, toward the lane of the first active coin.
		float lane = GameObject.Find("coin").transform.position.x;
		try {
			Assert.True(runTo(100, false, () => lane));
		} finally {
			Coin.playerEntered -= take;
		}
		Assert.True(taken > 0);
		Assert.Equal(taken.ToString(), Scenes.votesLabel.text);
		Assert.Contains("sound: coin", lines);
	}

	[Fact]
	public void AMagnetPullsCoinsThenRunsOut()
	{
		// A pickup that comes while the shield bar shows hides itself at once: keep out of the shields' lane.
		System.Func<float> awayFromShields = () => GameObject.Find("shield(Clone)") is GameObject shield && shield.transform.position.z > runner.z ? (shield.transform.position.x == 0 ? 2.5f : 0) : runner.x;
		// Dodging all the way, waits up to 4000 frames for a magnet to exist while the shield bar
		// is hidden.
		Assert.True(runUntil(() => !Scenes.shieldBar.activeSelf && GameObject.Find("magnet(Clone)") != null, 4000, true, awayFromShields));
		GameObject magnet = GameObject.Find("magnet(Clone)");
		Assert.True(runUntil(() => Scenes.magnetBar.activeSelf, 1000, true, () => magnet.transform.position.x));
		Assert.Contains("sound: magnet_sfx", lines);
		Assert.True(GameObject.Find("player_group").collider.enabled);

		int votes = int.Parse(Scenes.votesLabel.text);
		// Votes must rise within 1000 frames, then the magnet bar must go within 700, turning
		// player_group's collider off.
		Assert.True(runUntil(() => int.Parse(Scenes.votesLabel.text) > votes, 1000, true));
		Assert.True(runUntil(() => !Scenes.magnetBar.activeSelf, 700, true));
		Assert.False(GameObject.Find("player_group").collider.enabled);
	}

	/// <summary>The nearest obstacle in any lane within that distance ahead whose name starts so.</summary>
	static Transform obstacle(string name, float distance = 40)
	{
		// Lanes are tried left to right and the first match is returned, so a match in a lane
		// further left comes before a nearer one to its right.
		foreach (float lane in new[] { -2.5f, 0, 2.5f }) {
			Transform found = ahead(lane, distance);
			if (found != null && found.gameObject.name.StartsWith(name)) {
				return found;
			}
		}
		return null;
	}

	/// <summary>Runs into it, steering to its lane.</summary>
	static void runInto(Transform target)
	{
		runUntil(() => stopped || runner.z > target.position.z + 2, 600, false, () => target.position.x);
	}

	[Fact]
	public void TheShieldGuardsFromTheStartRunsOutAndComesBackFromAPickup()
	{
		// Within 120 ahead the first road block sits in the middle lane, where the runner starts.
		Transform block = obstacle("road_block", 120);
		Assert.Equal(0, block.position.x);
		runInto(block);
		Assert.False(stopped);
		Assert.True(runUntil(() => !Scenes.shieldBar.activeSelf, 300));
		Assert.False(Scenes.player.transform.FindChild("shield_effect").gameObject.activeSelf);

		GameObject pickup = null;
		Assert.True(runUntil(() => (pickup = GameObject.Find("shield(Clone)")) != null, 3000, true));
		Assert.True(runUntil(() => Scenes.shieldBar.activeSelf, 600, true, () => pickup.transform.position.x));
		// Two shield sounds: one for the shield from the start, one for the pickup.
		Assert.Equal(2, count("sound: shield_sfx"));
		Transform next = null;
		Assert.True(runUntil(() => (next = obstacle("auto") ?? obstacle("road_block")) != null, 600, true));
		runInto(next);
		Assert.False(stopped);
	}

	[Theory]
	[InlineData("road_block")]
	[InlineData("auto")]
	public void RoadBlocksAndAutosEndTheRunOnceTheShieldIsGone(string name)
	{
		Transform target = null;
		// Waits, dodging, until the shield is gone and such an obstacle lies within 40 ahead.
		Assert.True(runUntil(() => !Scenes.shieldBar.activeSelf && (target = obstacle(name)) != null, 3000, true));
		runInto(target);
		Assert.True(stopped);
		Assert.Equal("v2_die_back", clip);
		float z = runner.z;
		Game.Wait(30);
		Assert.Equal(z, runner.z);
	}

	[Fact]
	public void LorriesCrossWhenTheRunnerNears()
	{
		Transform lorry = find("lorry_left", "lorry_right").transform;
		float x = lorry.position.x;
		// Up to z 108.5 the lorry has not moved; in the next second it crosses 7 to 8.5 sideways.
		Assert.True(runTo(108.5f));
		Assert.Equal(x, lorry.position.x);
		Game.Wait(60);
		Assert.InRange(System.Math.Abs(lorry.position.x - x), 7, 8.5f);
	}

	static bool lorryNear()
	{
		// runner.x serves as the lane as it stands; an unshielded lorry within 12 counts.
		Transform near = ahead(runner.x, 12);
		return !Scenes.shieldBar.activeSelf && near != null && near.GetComponent<Lorry>() != null;
	}

	[Fact]
	public void ALorryEndsTheRunUnlessTheRunnerSlidesUnderIt()
	{
		Assert.True(runUntil(lorryNear, 3000, true));
		// Without input, a lorry within 12 ends the run within a second.
		Game.Wait(60);
		Assert.True(stopped);

		// A fresh start and play give a new run that meets a lorry again; a slide as it nears
		// keeps the run going.
		Game.Start();
		play();
		Assert.True(runUntil(lorryNear, 3000, true));
		Game.Key("down");
		Game.Wait(60);
		Assert.False(stopped);
	}

	[Fact]
	public void PauseStopsTheRunnerAndResumeLetsItGoOn()
	{
		Game.Click("pause");
		Game.Wait(30);
		float z = runner.z;
		Game.Wait(30);
		Assert.Equal(z, runner.z);
		Assert.Contains(" paused=yes ", Game.Status());
		Game.Click("resume");
		Game.Wait(30);
		Assert.True(runner.z > z + 5);
		Assert.Contains(" paused=no ", Game.Status());
		Game.Click("pause");
		Game.Wait(30);
		Assert.Contains(" paused=yes ", Game.Status());
	}

	[Fact]
	public void ContinueStartsANewRun()
	{
		Assert.True(runUntil(() => stopped, 3000));
		Assert.True(Game.Click("continue"));
		Game.Wait(1);
		Assert.Equal("world_1", Application.loadedLevelName);
		Assert.False(stopped);
		Assert.True(runner.z < 1);
		Game.Wait(60);
		Assert.True(runner.z > 10);
	}

	[Fact]
	public void TheEndOfARunBringsAnAd()
	{
		Assert.DoesNotContain(lines, l => l.StartsWith("ad:"));
		Assert.True(runUntil(() => stopped, 3000));
		Game.Wait(1);
		Assert.Equal(1, count("ad: interstitial for publisher YOUR_ADBUDDIZ_PUBLISHER_KEY"));
	}

	[Fact]
	public void TheCameraFollowsTheRunner()
	{
		Game.Key("left");
		Game.Key("up");
		Game.Wait(20);
		// The camera holds 1.5 up and 3 back from the runner even mid lane change and jump.
		Vector3 expected = runner + new Vector3(0, 1.5f, -3);
		Vector3 cam = GameObject.Find("Main Camera").transform.position;
		Assert.Equal(0, Vector3.Distance(expected, cam), 3);
	}

	[Fact]
	public void TheStadiumCheers()
	{
		Assert.Contains(lines, l => l == "sound: cheers1" || l == "sound: cheers2");
	}

	[Fact]
	public void TheNudgeSendsTheRunnerAsideTheMegaJumperLaunchesItAndTheLevelEndStopsIt()
	{
		Transform nudge = null;
		// Waits for a nudge at least 12 ahead, then reaches 3 short of it in the middle lane.
		Assert.True(runUntil(() => (nudge = GameObject.Find("nudge")?.transform) != null && nudge.position.z > runner.z + 12, 5000, true));
		Assert.True(runTo(nudge.position.z - 3, true, () => 0));
		Assert.Equal(0, runner.x);
		Assert.True(runTo(nudge.position.z + 2));
		Game.Wait(5);
		// Five frames past the nudge the runner is in an outer lane, either side; 21 past, it is
		// in the air.
		Assert.Equal(2.5f, System.Math.Abs(runner.x));
		Assert.True(runTo(nudge.position.z + 21));
		Assert.True(runner.y > 0);
		Assert.Equal("v2_jump", clip);

		GameObject end = GameObject.Find("level_end");
		// level_end is moved 30 ahead; after 300 frames the runner has stopped 1 short of it,
		// compared to whole units.
		end.transform.position = new Vector3(0, 0, runner.z + 30);
		runUntil(() => false, 300, true);
		Assert.Equal(end.transform.position.z - 1, runner.z, 0);
	}
}
