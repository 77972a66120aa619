// A stand-in for the Unity engine (not the engine): objects, components, messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => o is Object other && this == other;

		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj)
		{
			if (obj)
				Host.pendingDestroy.Add(obj);
		}

		// Copies a GameObject with shallow copies of its components, places the copy and wakes its scripts.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			// The copy is always active, even from an inactive original, unlike Unity, where a
			// clone keeps the original's active state; the cast above also means only a GameObject
			// can be copied, where Unity copies any Object, components included.
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				// MemberwiseClone leaves reference fields such as lists shared with the original
				// unless Copied replaces them, unlike Unity, which gives a clone its own
				// serialized lists and arrays.
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.Copied();
				copy.components.Add(clone);
			}
			foreach (var script in copy.components.OfType<MonoBehaviour>().ToList())
				script.Wake();
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public int layer;

		public bool active { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Host.scene.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public Animation animation => GetComponent<Animation>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!GetComponent(need.type))
					AddComponent(need.type);
			// Awake runs at once here even on an inactive object, unlike Unity, which holds Awake
			// until the object becomes active.
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			(c as MonoBehaviour)?.Wake();
			return c;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public void SetActiveRecursively(bool state) => active = state;

		public void SendMessage(string methodName) => SendMessage(methodName, null);

		// Calls the method of that name on every script of the object; an IEnumerator one runs as a coroutine.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				received |= script.Call(methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Host.scene.FirstOrDefault(g => g.active && g.name == name);

		public static GameObject FindWithTag(string tag) => Host.scene.FirstOrDefault(g => g.active && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public Animation animation => GetComponent<Animation>();

		public AudioSource audio => GetComponent<AudioSource>();

		public Renderer renderer => GetComponent<Renderer>();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public Collider collider => GetComponent<Collider>();

		public Camera camera => GetComponent<Camera>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public void SendMessage(string methodName) => gameObject.SendMessage(methodName, null);

		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);

		// Gives a copy made by Instantiate its own state where a shallow copy would share it.
		internal virtual void Copied()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool live => this && enabled && gameObject.active;

		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = this };
			Host.coroutines.Add(c);
			c.Step();
			return c;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		internal void Wake()
		{
			started = false;
			Call("Awake", null);
			Call("Main", null);
		}

		// Calls a method by name, with the value when it takes one; logs what it throws. False when there is none.
		internal bool Call(string methodName, object value)
		{
			var method = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
			if (method == null)
				return false;
			try
			{
				var result = method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
				if (result is IEnumerator routine)
					StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object wait;
		internal float until;
		internal int frame = -1;
		internal bool done;

		internal bool ready => wait is Coroutine other ? other.done : Time.time >= until;

		internal void Step()
		{
			frame = Host.frameCount;
			try
			{
				done = !routine.MoveNext();
				wait = done ? null : routine.Current;
				until = wait is WaitForSeconds w ? Time.time + w.seconds : 0;
			}
			catch (Exception e)
			{
				done = true;
				Debug.Log(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type) => this.type = type;
	}
}
