// Stand-in for the Unity engine's (4.x) camera, physics, maths, time, screen and input: not the
// engine, only a plain replacement with the members that the scripts in src/ call and the example
// host needs. The camera is orthographic, 128 pixels to one world unit, centred on its x and y.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public sealed class Camera : Component
	{
		private const float PixelsPerUnit = 128f;

		public static Camera main => Host.Objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c);

		// The world point under a screen point (pixels, y up from the bottom), looking along z.
		public Ray ScreenPointToRay(Vector3 position)
		{
			var centre = transform.position;
			var point = new Vector3(centre.x + (position.x - Screen.width / 2f) / PixelsPerUnit, centre.y + (position.y - Screen.height / 2f) / PixelsPerUnit, centre.z);
			return new Ray(point, new Vector3(0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var centre = transform.position;
			return new Vector3(Screen.width / 2f + (position.x - centre.x) * PixelsPerUnit, Screen.height / 2f + (position.y - centre.y) * PixelsPerUnit, position.z - centre.z);
		}
	}

	// A box collider one unit square round its object's position.
	public sealed class BoxCollider : Component
	{
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			var target = Host.Objects.FirstOrDefault(o => o.GetComponent<BoxCollider>() && Math.Abs(o.transform.position.x - ray.origin.x) <= 0.5f && Math.Abs(o.transform.position.y - ray.origin.y) <= 0.5f);
			hitInfo = new RaycastHit { transform = target?.transform };
			return target;
		}
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	}

	public static class Screen
	{
		public static int width => 800;

		public static int height => 1280;
	}

	public static class Time
	{
		// Kept across scene loads.
		public static float timeScale { get; set; } = 1f;

		public static float timeSinceLevelLoad => (float)(Host.now - Host.levelStart);
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	// The host gives a click or holds a key for one frame.
	public static class Input
	{
		internal static bool clicked;

		internal static KeyCode held;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && clicked;

		public static bool GetKey(KeyCode key) => key != KeyCode.None && key == held;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Host.pendingLoad = name;

		public static void Quit() => Host.Quit = true;
	}
}
