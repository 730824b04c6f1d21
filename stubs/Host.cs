// Stand-in for the Unity engine's (4.x) player loop and scene manager: not the engine, only what
// the example host needs to play its part: register scene builders, step frames, give a click or a
// key and read what was drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// Seconds of unscaled time a frame.
		public const float Step = 0.02f;

		private const double Epsilon = 1e-6;

		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		internal static readonly List<GameObject> objects = new List<GameObject>();

		private static readonly List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();

		private static readonly Dictionary<GameObject, double> destroyAt = new Dictionary<GameObject, double>();

		internal static double now;

		internal static double levelStart;

		internal static string pendingLoad;

		public static string Scene { get; private set; }

		public static bool Quit { get; set; }

		// What GUI.Label drew in the last frame.
		public static List<string> Labels { get; } = new List<string>();

		// The active objects of the scene; templates are never among them.
		public static IEnumerable<GameObject> Objects => objects.Where(o => o.active);

		public static void AddScene(string name, Action build) => scenes[name] = build;

		// An object outside the scene, to hand to Instantiate.
		public static GameObject Template(string name) => new GameObject(name, false);

		public static void Click(float x, float yFromTop)
		{
			Input.mousePosition = new Vector3(x, Screen.height - yFromTop, 0f);
			Input.clicked = true;
		}

		public static void Press(KeyCode key) => Input.held = key;

		// Destroys the scene's objects and builds the named one.
		public static void Load(string name)
		{
			if (!scenes.TryGetValue(name, out var build))
			{
				Console.Error.WriteLine("Level '" + name + "' couldn't be loaded: no scene has that name.");
				return;
			}
			objects.ForEach(o => o.destroyed = true);
			objects.Clear();
			coroutines.Clear();
			destroyAt.Clear();
			Scene = name;
			levelStart = now;
			build();
			objects.ToList().ForEach(Awake);
		}

		public static void Frame()
		{
			Labels.Clear();
			GUI.clickUsed = false;
			foreach (var behaviour in Live().Where(b => !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (var behaviour in Live())
			{
				Send(behaviour, "Update");
			}
			coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
			foreach (var coroutine in coroutines.Where(c => now + Epsilon >= c.resumeAt).ToList())
			{
				coroutines.Remove(coroutine);
				Run(coroutine.owner, coroutine.routine);
			}
			foreach (var behaviour in Live())
			{
				Send(behaviour, "OnGUI");
			}
			Input.clicked = false;
			Input.held = KeyCode.None;
			now += Step * Time.timeScale;
			foreach (var gone in destroyAt.Where(pair => pair.Value <= now + Epsilon).Select(pair => pair.Key).ToList())
			{
				destroyAt.Remove(gone);
				objects.Remove(gone);
				gone.destroyed = true;
			}
			if (pendingLoad != null)
			{
				var name = pendingLoad;
				pendingLoad = null;
				Load(name);
			}
		}

		internal static void Awake(GameObject o) => o.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, "Awake"));

		// A later call does not push back a time already set.
		internal static void Destroy(GameObject o, float t)
		{
			var at = now + t;
			if (!destroyAt.TryGetValue(o, out var set) || at < set)
			{
				destroyAt[o] = at;
			}
		}

		// Runs the routine up to its next yield; a yielded WaitForSeconds resumes it after that much
		// scaled time.
		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				coroutines.Add((owner, routine, now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f)));
			}
		}

		private static IEnumerable<MonoBehaviour> Live() =>
			objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList().Where(b => !b.gameObject.destroyed && b.gameObject.active);

		// Lifecycle methods are found by name, as the engine does.
		private static void Send(MonoBehaviour behaviour, string method) =>
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
