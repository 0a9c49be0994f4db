// Stand-in for the Unity engine: only the members that src/ calls, plus Host, which a console
// program or a test uses to drive it (frames, keys, clicks, triggers, scene loads). It renders,
// simulates and plays nothing; it calls the scripts as Unity would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static float Distance(Vector3 a, Vector3 b) =>
			(float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta) return target;
			float f = maxDistanceDelta / distance;
			return new Vector3(current.x + (target.x - current.x) * f, current.y + (target.y - current.y) * f, current.z + (target.z - current.z) * f);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		internal bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
		public override string ToString() => $"at {x:0},{y:0} size {width:0}x{height:0}";
	}

	public class Transform { public Vector3 position; }

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Console.Error.WriteLine(message);

		internal void Call(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	public class GameObject
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) { this.name = name; all.Add(this); }

		/// <summary>
		/// This stub only sets the flag, whereas Unity also deactivates children and calls OnEnable
		/// or OnDisable.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public static GameObject Find(string name) => all.FirstOrDefault(o => o.activeSelf && o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(o => o.activeSelf && o.tag == tag);
	}

	public class Collider : Component { }

	public class Collision { }

	public class AudioClip { public string name; }

	public class AudioSource : Component
	{
		/// <summary>
		/// This stub prints the clip's name instead of playing audio.
		/// </summary>
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound played: " + clip.name);
	}

	public static class Time
	{
		/// <summary>
		/// This stub fixes the value at 0.02 whatever timeScale is, whereas Unity's deltaTime
		/// varies per frame and is scaled by timeScale.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// This stub keeps the values in memory only, until Host.Reset, and has no float or string
		/// keys, whereas Unity saves PlayerPrefs across runs.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(int index) => LoadLevel(Host.BuildList[index]);
		public static void LoadLevel(string name) => Host.pending = name;
		public static void OpenURL(string url) => Console.WriteLine("opened " + url);
		/// <summary>
		/// This stub prints and sets Host.Quitted while frames keep running, whereas a Unity player
		/// closes.
		/// </summary>
		public static void Quit() { Console.WriteLine("quit"); Host.Quitted = true; }
	}

	public static class Screen
	{
		/// <summary>
		/// This stub is fixed at 800×480, whereas Unity reports the actual screen or window size.
		/// </summary>
		public static int width => 800;
		public static int height => 480;
	}

	public class GUIStyle { public string name; }

	public class GUISkin { public GUIStyle[] customStyles; }

	public static class GUI
	{
		public static void Box(Rect position, string text, GUIStyle style) => Host.Drawn.Add(("Box", style.name, position, text));

		public static void Label(Rect position, string text, GUIStyle style) => Host.Drawn.Add(("Label", style.name, position, text));

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Drawn.Add(("Button", style.name, position, text));
			if (Host.click is (float x, float y) && position.Contains(x, y))
			{
				Host.click = null;
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// What Unity's player loop does for the scripts, driven by a host.
	/// </summary>
	public static class Host
	{
		public static string[] BuildList;
		public static Action<string> Builder;
		public static bool Quitted { get; internal set; }
		public static readonly List<(string kind, string style, Rect rect, string text)> Drawn = new List<(string, string, Rect, string)>();
		internal static string pending;
		internal static (float, float)? click;
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static (float, float)? clicked;

		public static void Press(KeyCode key) => pressed.Add(key);

		public static void Click(float x, float y) => clicked = (x, y);

		/// <summary>Calls OnTriggerEnter on the target's behaviours.</summary>
		public static void Trigger(GameObject target, Collider other)
		{
			foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
				behaviour.Call("OnTriggerEnter", other);
		}

		/// <summary>
		/// One frame: Start on new behaviours, then the events (triggers, UI clicks), Update and
		/// OnGUI on the behaviours of active objects; a level load takes effect at its end.
		/// </summary>
		public static void Frame(Action events = null)
		{
			(Input.down, pressed) = (pressed, Input.down);
			(click, clicked) = (clicked, null);
			Drawn.Clear();
			foreach (var behaviour in Active().Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			events?.Invoke();
			foreach (var behaviour in Active()) behaviour.Call("Update");
			foreach (var behaviour in Active()) behaviour.Call("OnGUI");
			Input.down.Clear();
			if (pending != null) Load(pending);
		}

		/// <summary>Replaces the scene's objects by those the builder makes for the named scene.</summary>
		public static void Load(string scene)
		{
			GameObject.all.Clear();
			pending = null;
			Application.loadedLevelName = scene;
			Builder(scene);
		}

		/// <summary>Clears the engine's state: objects, saved prefs, input and pending loads.</summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			PlayerPrefs.ints.Clear();
			pressed.Clear();
			clicked = null;
			pending = null;
			Quitted = false;
			Drawn.Clear();
			Application.loadedLevelName = "";
		}

		static List<MonoBehaviour> Active() =>
			GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour { public bool interactable = true; }
}
