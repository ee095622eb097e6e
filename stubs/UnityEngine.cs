// Stand-in for the Unity engine, not the engine: just the members that the game's scripts use,
// with a frame loop, scene loading and saved values, so that the scripts run under .NET. There is
// no screen, speaker or browser: what a player would see or hear change is printed as one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.SocialPlatforms.GameCenter { }

namespace UnityEngine
{
	/// <summary>
	/// What Unity itself does around the scripts: the scene builders registered for each build
	/// index, the live objects and the frame loop. The example and the tests drive it.
	/// </summary>
	public static class Engine
	{
		public static Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static AsyncOperation pending;
		internal static int frameCount;
		static bool building;

		/// <summary>Prints one line of what a player would see or hear change; a scene being built prints nothing.</summary>
		public static void Print(string line)
		{
			if (!building) Console.WriteLine(line);
		}

		/// <summary>Clears the live objects and the clock, as a new start of the game finds them.</summary>
		public static void Reset()
		{
			roots.Clear();
			behaviours.Clear();
			coroutines.Clear();
			pending = null;
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds; t += Time.step)
				Frame();
		}

		/// <summary>
		/// One frame as Unity runs it: Awake for objects that became active, Start before the first
		/// Update, then FixedUpdate, Update, coroutines, LateUpdate, OnGUI, and a load at the end.
		/// </summary>
		public static void Frame()
		{
			foreach (var b in Live())
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (var b in Live())
				if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (var b in Live()) Call(b, "FixedUpdate");
			foreach (var b in Live()) Call(b, "Update");
			foreach (var c in coroutines.ToArray())
			{
				if (!c.owner.Runs) coroutines.Remove(c);
				else if (c.stepped < frameCount && Time.time >= c.resumeAt) c.Step();
			}
			foreach (var b in Live()) Call(b, "LateUpdate");
			foreach (var b in Live()) Call(b, "OnGUI");
			Time.time += Time.deltaTime;
			frameCount++;
			if (pending != null && ++pending.frame >= pending.frames)
				Load(pending);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			behaviours.RemoveAll(b => b.destroyed || b.gameObject.destroyed);
			return behaviours.Where(b => b.gameObject.activeInHierarchy).ToArray();
		}

		static void Call(MonoBehaviour b, string method)
		{
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null || !b.Runs) return;
			try { m.Invoke(b, null); }
			catch (TargetInvocationException e) { Error(e.InnerException, b.GetType().Name + "." + method); }
		}

		internal static void Error(Exception e, string where)
		{
			Print(e.GetType().Name + ": " + e.Message + " (in " + where + ")");
		}

		static void Load(AsyncOperation op)
		{
			pending = null;
			op.isDone = true;
			foreach (var root in roots.ToArray())
				if (!root.kept) Remove(root);
			Application.loadedLevel = op.level;
			Print("-- scene " + op.level + " loaded");
			building = true;
			try { Scenes[op.level](); }
			finally { building = false; }
		}

		internal static void Remove(GameObject go)
		{
			foreach (var o in go.transform.Tree()) o.destroyed = true;
			go.transform.parent = null;
		}

		/// <summary>The first live object of that name, hidden or shown, or null.</summary>
		public static GameObject Find(string name)
		{
			return All().FirstOrDefault(o => o.name == name);
		}

		internal static IEnumerable<GameObject> All()
		{
			foreach (var root in roots.ToArray())
				foreach (var o in root.transform.Tree())
					yield return o;
		}
	}

	public class Object
	{
		string objectName;

		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Unlike Unity, which removes a destroyed object at the end of the frame, this stub acts
		/// at once: a component leaves its GameObject's list, and a GameObject's whole tree is
		/// marked destroyed and unparented before the next line runs.
		/// </summary>
		public static void Destroy(Object obj)
		{
			var go = obj as GameObject;
			if (go == null)
			{
				var c = (Component)obj;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			Engine.Remove(go);
			Engine.Print(go.name + " destroyed");
		}

		/// <summary>Keeps the root of the object's hierarchy, and so all below it, across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			var t = target is GameObject ? ((GameObject)target).transform : ((Component)target).transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.kept = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.All().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Unlike Unity, this stub calls no OnEnable or OnDisable on the object's scripts; it only
		/// flips the flag, and prints when the value changes.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Print(name + (value ? " shown" : " hidden"));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// A new script's Awake and Start wait for the next Engine.Frame in this stub, whereas
		/// Unity calls Awake inside AddComponent when the object is active.
		/// </summary>
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour) Engine.behaviours.Add((MonoBehaviour)c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>Position, rotation and scale are each kept as set; a parent does not move its children.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else if (!gameObject.destroyed) Engine.roots.Add(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return gameObject;
			foreach (var child in children.ToArray())
				foreach (var o in child.Tree())
					yield return o;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool Runs { get { return !destroyed && gameObject.activeInHierarchy; } }

		/// <summary>Runs the routine up to its first yield now, and on from there in later frames.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			if (c.Step()) Engine.coroutines.Add(c);
			return c;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int stepped;

		internal bool Step()
		{
			stepped = Engine.frameCount;
			try
			{
				if (!routine.MoveNext())
				{
					Engine.coroutines.Remove(this);
					return false;
				}
			}
			catch (Exception e)
			{
				Engine.Error(e, owner.GetType().Name + " coroutine");
				Engine.coroutines.Remove(this);
				return false;
			}
			var wait = routine.Current as WaitForSeconds;
			// A yielded Coroutine is not waited for in this stub: anything but WaitForSeconds,
			// null included, resumes the routine on the next frame, whereas Unity waits for a
			// yielded Coroutine to finish.
			resumeAt = wait == null ? 0 : Time.time + wait.seconds;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		internal int level, frame, frames;

		public bool isDone;

		public float progress { get { return isDone ? 1f : (float)frame / frames; } }
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>The scene is built at the end of the current frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.pending = new AsyncOperation { level = index };
		}

		/// <summary>The scene is built ten frames on, the progress rising meanwhile.</summary>
		public static AsyncOperation LoadLevelAsync(int index)
		{
			return Engine.pending = new AsyncOperation { level = index, frames = 10 };
		}

		public static void OpenURL(string url)
		{
			Engine.Print("open " + url);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Every frame is a fixed 0.02 seconds here, so deltaTime is 0.02 times timeScale, for
		/// example 0.01 at a timeScale of 0.5, unlike Unity, where it follows the real frame time.
		/// </summary>
		internal const float step = 0.02f;

		public static float timeScale = 1f;

		public static float time;

		public static float deltaTime { get { return step * timeScale; } }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>A whole number from the lower bound up to, not including, the higher, in either order.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(Math.Min(min, max), Math.Max(min, max));
		}
	}

	/// <summary>Saved values, kept in PlayerPrefs.txt in the folder the game is started from.</summary>
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			if (!File.Exists(path)) return new Dictionary<string, int>();
			return File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static int GetInt(string key)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : 0;
		}

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		/// <summary>
		/// Unlike Unity, which keeps changes in memory until a save or quit, this stub rewrites the
		/// whole file on every SetInt.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			var values = Read();
			values[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log: " + message);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		bool muted;

		public bool isPlaying;

		public bool mute
		{
			get { return muted; }
			set { if (muted != value) Engine.Print(name + (value ? " muted" : " unmuted")); muted = value; }
		}

		public void Play()
		{
			isPlaying = true;
			Engine.Print(name + " plays");
		}

		public void Stop()
		{
			if (isPlaying) Engine.Print(name + " stops");
			isPlaying = false;
		}
	}

	public class Animation : Behaviour
	{
		public string clip;

		public void CrossFade(string animation)
		{
			if (clip != animation) Engine.Print(name + " cross-fades to " + animation);
			clip = animation;
		}
	}

	public class Sprite : Object
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized { get { var m = magnitude; return m == 0 ? this : new Vector3(x / m, y / m, z / m); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = Distance(current, target);
			return d <= maxDistanceDelta ? target : Lerp(current, target, maxDistanceDelta / d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public override string ToString()
		{
			return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>Turns toward the direction about the vertical axis, then tilts to its height.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			double yaw = Math.Atan2(forward.x, forward.z) / 2, pitch = -Math.Asin(Math.Clamp(forward.normalized.y, -1f, 1f)) / 2;
			return new Quaternion((float)(Math.Cos(yaw) * Math.Sin(pitch)), (float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)(-Math.Sin(yaw) * Math.Sin(pitch)), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			if (a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0) b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			var q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			var m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		static string shown;

		/// <summary>
		/// Draws nothing, unlike Unity's GUI.Label, and ignores position and style; a line is
		/// printed only when the text differs from the last one given, across all callers.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (shown != text) Engine.Print("label: " + text);
			shown = text;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub; Unity reports the size of the actual screen or
		/// window.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}
}
