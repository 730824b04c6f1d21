// Stand-in for the Unity engine's (4.x) immediate-mode GUI and PlayerPrefs: not the engine, only a
// plain replacement with the members that the scripts in src/ call and the example host needs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		internal static bool clickUsed;

		public static GUISkin skin { get; set; }

		// True in the click's frame when the click, measured with y down from the top, is inside
		// the rect; the click is then used up.
		public static bool Button(Rect position, string text)
		{
			if (!Input.GetMouseButtonDown(0) || clickUsed || !position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y))
			{
				return false;
			}
			return clickUsed = true;
		}

		public static void Label(Rect position, string text, GUIStyle style) => Host.Labels.Add(text);
	}

	// One int a key, kept at once in a small text file in the working directory.
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";

		private static Dictionary<string, int> values;

		public static IReadOnlyDictionary<string, int> All => Values;

		private static Dictionary<string, int> Values => values ??= File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		private static void Save() => File.WriteAllLines(FileName, values.OrderBy(pair => pair.Key, StringComparer.Ordinal).Select(pair => pair.Key + "=" + pair.Value));
	}
}
