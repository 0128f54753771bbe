// Stand-in for the Unity engine's static services (namespace UnityEngine), not Unity's code: time
// moves 1/60 s a frame, Random is seeded so that a run repeats, input is what the host set for one
// frame, PlayerPrefs live in a file in the working directory, and Debug.Log prints a "log:" line.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return 1f / 60f; } }

		public static float time { get { return Engine.frame / 60f; } }
	}

	public static class Random
	{
		const int Seed = 1;
		static System.Random numbers = new System.Random(Seed);

		internal static void reset()
		{
			numbers = new System.Random(Seed);
		}

		/// <summary>The maximum is left out.</summary>
		public static int Range(int min, int max)
		{
			return min < max ? numbers.Next(min, max) : min;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.print("log", message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}
	}

	/// <summary>No editor here: nothing is drawn.</summary>
	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius)
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static bool down, up;

		public static Vector3 mousePosition { get; internal set; }

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKeyDown(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		internal static void clear()
		{
			keys.Clear();
			down = up = false;
			touches = new Touch[0];
		}
	}

	/// <summary>Kept in PlayerPrefs.txt in the working directory, a line a key: key, kind, value.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> saved;

		static Dictionary<string, string> all
		{
			get {
				if (saved == null) {
					saved = new Dictionary<string, string>();
					if (File.Exists(FileName)) {
						foreach (string line in File.ReadAllLines(FileName)) {
							string[] parts = line.Split('\t', 2);
							saved[parts[0]] = parts[1];
						}
					}
				}
				return saved;
			}
		}

		static void set(string key, string kindAndValue)
		{
			all[key] = kindAndValue;
			save();
		}

		static void save()
		{
			var lines = new List<string>();
			foreach (var pair in all) {
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(FileName, lines);
		}

		public static bool HasKey(string key)
		{
			return all.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return all.TryGetValue(key, out string value) && value.StartsWith("s\t") ? value.Substring(2) : "";
		}

		public static void SetString(string key, string value)
		{
			set(key, "s\t" + value);
		}

		public static void SetInt(string key, int value)
		{
			set(key, "i\t" + value);
		}

		public static void DeleteAll()
		{
			all.Clear();
			save();
		}
	}
}
