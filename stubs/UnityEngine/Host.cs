// A stand-in for the Unity engine (not the engine): the frame loop, time, input, screen, GUI and log.
// Host is not the engine's API: it is what the example and the tests call in place of the engine's player.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static int frameCount;

		/// <summary>A click for this frame's GUI, in screen pixels from the top left.</summary>
		public static Vector2? click;

		public static readonly List<string> gui = new List<string>();
		public static readonly List<string> log = new List<string>();
		public static object levelAsked;
		public static bool quit;

		// The scripts that run this frame, in creation order, taken before any of them runs.
		static List<MonoBehaviour> Live() => scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.live).ToList();

		static void Each(string method, IEnumerable<MonoBehaviour> scripts = null)
		{
			foreach (var b in scripts ?? Live())
				if (b.live)
					b.Call(method, null);
		}

		/// <summary>Runs one frame of the given length in seconds, as the engine's player does.</summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Live().Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start", null);
			}
			Each("FixedUpdate");
			Each("Update");
			foreach (var body in scene.Where(g => g.active).Select(g => g.GetComponent<Rigidbody>()).Where(r => r))
				body.transform.position += body.velocity * Time.deltaTime;
			foreach (var c in coroutines.ToList())
			{
				if (c.done || !c.owner || !c.owner.gameObject.active)
					coroutines.Remove(c);
				else if (c.frame < frameCount && c.ready)
					c.Step();
			}
			Each("LateUpdate");
			Each("OnPreCull", Live().Where(b => b.camera));
			gui.Clear();
			foreach (var pass in new[] { EventType.Layout, EventType.Repaint })
			{
				Event.current.type = pass;
				Each("OnGUI");
			}
			click = null;
			foreach (var o in pendingDestroy)
			{
				o.destroyed = true;
				if (o is GameObject g)
				{
					scene.Remove(g);
					g.components.ForEach(c => c.destroyed = true);
				}
				else if (o is Component c)
					c.gameObject.components.Remove(c);
			}
			pendingDestroy.Clear();
		}

		/// <summary>Empties the scene and the engine's static state.</summary>
		public static void Reset()
		{
			scene.Clear();
			coroutines.Clear();
			pendingDestroy.Clear();
			gui.Clear();
			log.Clear();
			click = null;
			levelAsked = null;
			quit = false;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.acceleration = Vector3.zero;
			Screen.width = 1024;
			Screen.height = 768;
			Application.isEditor = false;
			Application.loadedLevel = 0;
			GUI.skin = null;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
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
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Application
	{
		public static bool isEditor;
		public static int loadedLevel;

		public static void LoadLevel(string name) => Host.levelAsked = name;

		public static void LoadLevel(int index) => Host.levelAsked = index;

		public static void Quit() => Host.quit = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Host.log.Add(message?.ToString());
	}

	public class GUISkin : Object
	{
		public Font font;
	}

	public enum EventType { Layout, Repaint }

	/// <summary>OnGUI runs once for each event of a frame: Layout, then Repaint.</summary>
	public class Event
	{
		public static readonly Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	/// <summary>The screen is text: each call in the Repaint pass records a line in Host.gui; buttons answer the click there.</summary>
	public static class GUI
	{
		static GUISkin current;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		public static GUISkin skin
		{
			get => current ?? (current = new GUISkin());
			set => current = value;
		}

		static Rect Record(string kind, Rect r, string text)
		{
			if (groups.Count > 0)
				r = new Rect(r.x + groups.Peek().x, r.y + groups.Peek().y, r.width, r.height);
			if (Event.current.type == EventType.Repaint)
				Host.gui.Add(kind + " " + r + " " + text);
			return r;
		}

		public static void Label(Rect position, string text) => Record("Label", position, text);

		public static void Box(Rect position, string text) => Record("Box", position, text);

		public static void DrawTexture(Rect position, Texture2D image) => Record("Texture", position, image?.name);

		public static bool Button(Rect position, string text)
		{
			var at = Record("Button", position, text);
			return Event.current.type == EventType.Repaint && Host.click is Vector2 c && at.Contains(c);
		}

		public static void BeginGroup(Rect position) => groups.Push(Record("Group", position, "").position);

		public static void EndGroup() => groups.Pop();
	}
}
