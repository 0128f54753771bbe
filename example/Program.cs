using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part for the game. It builds the scenes, runs frames, takes the
/// player's commands and prints a status line after each.
/// </summary>
public static class Game
{
	/// <summary>Loads the menu and runs its first frame, in which its scripts start.</summary>
	public static void Start()
	{
		Scenes.Register();
		Engine.Start("modi_menu");
		Engine.Frame();
	}

	public static void Wait(int frames)
	{
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
		}
	}

	public static void Key(string name)
	{
		Engine.Key(name);
		Engine.Frame();
	}

	/// <summary>Mouse button 0 down at the first point in one frame, up at the second in the next.</summary>
	public static void Swipe(float x1, float y1, float x2, float y2)
	{
		Engine.Mouse(x1, y1, true);
		Engine.Frame();
		Engine.Mouse(x2, y2, false);
		Engine.Frame();
	}

	/// <summary>One finger, Began at the first point and Ended at the second, over two frames.</summary>
	public static void Touch(float x1, float y1, float x2, float y2)
	{
		Engine.Touch(TouchPhase.Began, x1, y1);
		Engine.Frame();
		Engine.Touch(TouchPhase.Ended, x2, y2);
		Engine.Frame();
	}

	/// <summary>What NGUI does for a tap: OnClick sent to the active object of that name, then a frame.</summary>
	public static bool Click(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null) {
			return false;
		}
		target.SendMessage("OnClick");
		Engine.Frame();
		return true;
	}

	/// <summary>Runs one command line; the answer is the status line, or what was wrong.</summary>
	public static string Command(string line)
	{
		string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		var numbers = new List<float>();
		for (int i = 1; i < words.Length && float.TryParse(words[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float n); i++) {
			numbers.Add(n);
		}
		switch (command) {
		case "wait":
			if (numbers.Count < 1) {
				return "wait needs a number of frames";
			}
			Wait((int)numbers[0]);
			break;
		case "swipe":
		case "touch":
			if (numbers.Count < 4) {
				return command + " needs four numbers: X1 Y1 X2 Y2";
			}
			if (command == "swipe") {
				Swipe(numbers[0], numbers[1], numbers[2], numbers[3]);
			} else {
				Touch(numbers[0], numbers[1], numbers[2], numbers[3]);
			}
			break;
		case "key":
		case "click":
			if (words.Length < 2) {
				return command + " needs a name";
			}
			string name = line.Substring(line.IndexOf(command) + command.Length).Trim();
			if (command == "key") {
				Key(name);
			} else if (!Click(name)) {
				return "no active object named " + name;
			}
			break;
		default:
			return "unknown command: " + command;
		}
		return Status();
	}

	public static string Status()
	{
		string level = Application.loadedLevelName;
		if (level == "modi_menu") {
			return level + " music=" + GameObject.Find("music").GetComponent<UISprite>().spriteName
				+ " sound=" + GameObject.Find("sound").GetComponent<UISprite>().spriteName
				+ " marker=" + GameObject.Find("Main Camera").GetComponent<CameraSwipe>().cameraPosition;
		}
		if (level == "achievements") {
			var ticked = new List<string>();
			foreach (string key in Scenes.AchievementKeys) {
				if (GameObject.Find(key).transform.FindChild("tick").gameObject.activeSelf) {
					ticked.Add(key);
				}
			}
			return level + " ticked=" + string.Join(",", ticked);
		}
		if (level == "world_1") {
			return level + " distance=" + Scenes.distanceLabel.text + " votes=" + Scenes.votesLabel.text
				+ " runner=" + Scenes.player.transform.position.ToString().Replace(" ", "")
				+ " clip=" + Scenes.player.GetComponent<Animation>().clipPlaying
				+ " shield=" + bar(Scenes.shieldBar) + " magnet=" + bar(Scenes.magnetBar)
				+ " paused=" + (Scenes.pausePanel.transform.localPosition.y > -480 ? "yes" : "no")
				+ " stopped=" + (Scenes.stopPanel.activeSelf ? "yes" : "no")
				+ " message=" + Scenes.messageLabel.text;
		}
		return level;
	}

	static string bar(GameObject bar)
	{
		return (bar.activeSelf ? "on:" : "off:") + bar.GetComponent<UIProgressBar>().value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
	}

	public static void Main()
	{
		Start();
		System.Console.WriteLine(Status());
		string line;
		while ((line = System.Console.ReadLine()) != null && line.Trim() != "quit") {
			System.Console.WriteLine(Command(line));
		}
	}
}
