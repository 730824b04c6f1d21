// The example host: plays the engine's part for the game's scripts on the stand-in engine of
// stubs/. It loads the start scene, then reads a player's commands from standard input, one a line,
// runs the frames they take and prints what the player would see.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.Load("0000");
		Console.WriteLine(Show());
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Do(line));
		}
	}

	// click X Y (pixels from the top left), tap NAME, key KEY or wait SECONDS.
	public static string Do(string command)
	{
		var words = command.Trim().Split(' ', 2);
		var argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "click" when argument.Split(' ', StringSplitOptions.RemoveEmptyEntries) is { Length: 2 } xy && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y):
				Host.Click(x, y);
				break;
			case "tap":
				var target = GameObject.Find(argument);
				if (!target)
				{
					return "No active object is named '" + argument + "'.";
				}
				var point = Camera.main.WorldToScreenPoint(target.transform.position);
				Host.Click(point.x, Screen.height - point.y);
				break;
			case "key" when Enum.TryParse<KeyCode>(argument, out var key) && key != KeyCode.None:
				Host.Press(key);
				break;
			case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
				for (int frame = 1; frame < Math.Round(seconds / Host.Step) && !Host.Quit; frame++)
				{
					Host.Frame();
				}
				break;
			default:
				return "Unknown command '" + command + "'. Commands: click X Y, tap NAME, key Escape, wait SECONDS.";
		}
		Host.Frame();
		return Show();
	}

	// The scene, the labels drawn in the last frame, the active objects (a tile with the clip it
	// last played) and the preferences.
	public static string Show() => string.Join(Environment.NewLine,
		"scene: " + Host.Scene + (Host.Quit ? " (quit)" : ""),
		"labels: " + string.Join(" | ", Host.Labels),
		"objects: " + string.Join(", ", Host.Objects.Select(o => o.name + (o.GetComponent<Animation>()?.played is string clip ? " [" + clip + "]" : ""))),
		"prefs: " + string.Join(", ", PlayerPrefs.All.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value)));
}
