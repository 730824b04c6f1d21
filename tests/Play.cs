using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The tests share the engine's static state: each starts from cleared preferences and normal time,
// in a scene of the example, and plays it with the example's commands.
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Host.Quit = false;
		Scenes.Register();
	}

	protected static void Start(string scene, params (string key, int value)[] prefs)
	{
		foreach (var (key, value) in prefs)
		{
			PlayerPrefs.SetInt(key, value);
		}
		Host.Load(scene);
		Host.Frame();
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
		{
			Assert.StartsWith("scene: ", Program.Do(command));
		}
	}

	protected static bool Shown(string name) => GameObject.Find(name);

	protected static int Count(string name) => Host.Objects.Count(o => o.name == name);

	protected static string Clip(string tile) => GameObject.Find(tile).GetComponent<Animation>().played;

	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
