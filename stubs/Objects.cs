// Stand-in for the Unity engine's (4.x) scene objects and components: not the engine, only a plain
// replacement with the members that the scripts in src/ call and the example host needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		// A destroyed object tests false and compares equal to null, as in the engine.
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		public static bool operator ==(Object a, Object b) => !a || !b ? !a && !b : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o && this == o;

		public override int GetHashCode() => base.GetHashCode();

		// Copies a template with its components and their field values, named "<name>(Clone)".
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { activeSelf = source.activeSelf };
			foreach (var component in source.components.Where(c => c is not Transform))
			{
				copy.components.Add(component.CopyTo(copy));
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Awake(copy);
			return copy;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0f);

		public static void Destroy(Object obj, float t) => Host.Destroy((GameObject)obj, t);
	}

	public sealed class GameObject : Object
	{
		public string name;

		internal bool activeSelf = true;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene)
			{
				Host.objects.Add(this);
			}
		}

		public Transform transform { get; }

		// Reads true only when the object and all its parents are active; sets the object's own state.
		public bool active
		{
			get => activeSelf && (!transform.parent || transform.parent.gameObject.active);
			set => activeSelf = value;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public static GameObject Find(string name) => Host.Objects.FirstOrDefault(o => o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Animation animation => gameObject.GetComponent<Animation>();

		public string name => gameObject.name;

		internal Component CopyTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public sealed class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);

		public void StartCoroutine_Auto(IEnumerator routine) => Host.Run(this, routine);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Records the clip last played, so the host can show a tile as revealed or hidden.
	public sealed class Animation : Component
	{
		public string played { get; private set; }

		public void Play(string animation) => played = animation;
	}
}
