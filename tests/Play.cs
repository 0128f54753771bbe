using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, on a clean PlayerPrefs, with what the stand-ins print kept
/// for the test. Random is seeded, so the same moves meet the same tracks, lanes and obstacles.
/// </summary>
public abstract class Play
{
	readonly StringWriter printed = new StringWriter();

	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Engine.Out = printed;
		Game.Start();
	}

	protected static Vector3 runner { get { return Scenes.player.transform.position; } }

	protected static bool stopped { get { return Scenes.stopPanel.activeSelf; } }

	protected static string clip { get { return Scenes.player.GetComponent<Animation>().clipPlaying; } }

	/// <summary>The lines printed so far, each a kind and what it tells.</summary>
	protected string[] lines { get { return printed.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); } }

	protected int count(string line)
	{
		return lines.Count(l => l == line);
	}

	/// <summary>Clicks a button that loads a scene, and waits for the scene.</summary>
	protected static void go(string button, string level)
	{
		Assert.True(Game.Click(button), "no active " + button);
		Game.Wait(14);
		Assert.Equal(level, Application.loadedLevelName);
	}

	protected static void play()
	{
		go("play", "world_1");
	}

	/// <summary>A slide started in each of that many frames, then a frame for Achievements to see them.</summary>
	protected static void slides(int count)
	{
		for (int i = 0; i < count; i++) {
			Game.Key("down");
		}
		Game.Wait(1);
	}

	static float laneOf(float x)
	{
		return (float)System.Math.Round(x / 2.5f) * 2.5f;
	}

	/// <summary>The nearest obstacle within that distance ahead of the runner in a lane, its box
	/// seen by two rays at the runner's sides.</summary>
	protected static Transform ahead(float lane, float distance)
	{
		foreach (float side in new[] { -0.6f, 0.6f }) {
			if (Physics.Raycast(new Vector3(lane + side, 1, runner.z - 2), Vector3.forward, out RaycastHit hit, distance, 1 << Scenes.ObstacleLayer)) {
				return hit.transform;
			}
		}
		return null;
	}

	/// <summary>
	/// Runs frame by frame until done holds, at most the given frames; true if it did. On the ground
	/// and in a lane it steers toward the lane that target names, or when dodging, away from an
	/// obstacle ahead: to a free lane, and only then to the target's, lanes in the air too, under a lorry by sliding, else over it by jumping at the last moment.
	/// </summary>
	protected static bool runUntil(System.Func<bool> done, int frames, bool dodge = false, System.Func<float> target = null)
	{
		float lastZ = runner.z;
		for (int i = 0; i < frames && !done(); i++) {
			Vector3 p = runner;
			float lane = laneOf(p.x), look = System.Math.Max(10, (p.z - lastZ) * 50);
			lastZ = p.z;
			string key = null;
			if (System.Math.Abs(p.x - lane) < 0.01f) {
				bool grounded = p.y < 0.01f;
				Transform obstacle = dodge ? ahead(lane, look) : null;
				if (obstacle != null && obstacle.GetComponent<Lorry>() != null) {
					key = clip == "v2_slide" || !grounded ? null : "down";
				} else if (obstacle != null) {
					key = lane > -2 && ahead(lane - 2.5f, look * 1.3f) == null ? "left" : lane < 2 && ahead(lane + 2.5f, look * 1.3f) == null ? "right"
						: obstacle.position.z - p.z < 4 && grounded ? "up" : null;
				} else if (target != null && laneOf(target()) != lane) {
					float step = target() < lane ? -2.5f : 2.5f;
					key = !dodge || ahead(lane + step, look * 1.3f) == null ? (step < 0 ? "left" : "right") : null;
				}
			}
			if (key != null) {
				// The runner moves from the next frame on: wait for that before deciding again.
				Game.Key(key);
				Game.Wait(1);
			} else {
				Game.Wait(1);
			}
		}
		return done();
	}

	protected static bool runTo(float z, bool dodge = false, System.Func<float> target = null)
	{
		return runUntil(() => runner.z >= z || stopped, 9000, dodge, target) && !stopped;
	}
}
