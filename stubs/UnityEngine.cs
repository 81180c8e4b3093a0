// Stand-in for the Unity engine API that src/ calls. It is not Unity: there is no renderer, no
// physics and no editor, only scenes of GameObjects, a frame loop (Engine) that the host drives,
// input that the host sets, and PlayerPrefs kept in a text file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>Copies a GameObject and its components into the scene, named with "(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var o = (GameObject)original;
			var copy = new GameObject(o.name + "(Clone)") { tag = o.tag, active = o.active };
			foreach (var c in o.components.Skip(1)) {
				var k = c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject g) Engine.objects.Remove(g);
		}
	}

	public class GameObject : Object {
		public bool active = true;
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>Calls methodName with value on every behaviour of this object, as physics messages are sent.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, methodName, value);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		internal Component Clone()
		{
			var copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour b) b.started = false;
			return copy;
		}
	}

	/// <summary>Position and rotation; there is no parenting, so localPosition is the position.</summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localPosition { get => position; set => position = value; }
		public void Translate(float x, float y, float z) => position = position + new Vector3(x, y, z);
		public void Rotate(Vector3 eulers) => rotation.eulerAngles = rotation.eulerAngles + eulers;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Engine.routines.Add(routine);
		}
	}

	public class Camera : Behaviour { }
	public class Collider : Component { }
	public class Collision { public GameObject gameObject; }

	public class AudioSource : Behaviour {
		public void Play() { }
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
	}

	/// <summary>A screen-space button image; pixelInset is its rectangle on screen.</summary>
	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public static class GUILayout {
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	/// <summary>Holds the rotation as Euler angles only.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 center => new Vector2(x + width / 2, y + height / 2);
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public enum TouchPhase { Began, Ended }
	public enum KeyCode { C, R }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>What the host sets for the coming frame; touches and keys are cleared after it.</summary>
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
	}

	public static class Application {
		/// <summary>Set by the host: scene names in build order, and what builds a scene's objects.</summary>
		public static string[] levels;
		public static Action<int> build;
		public static int loadedLevel;
		public static string loadedLevelName;
		public static bool quitRequested;
		internal static int pending = -1;

		/// <summary>Only requests the load; it happens at the end of the frame.</summary>
		public static void LoadLevel(int index) => pending = index;
		public static void LoadLevel(string name) => pending = Array.IndexOf(levels, name);
		public static void Quit() => quitRequested = true;
	}

	/// <summary>Key-value store kept in a plain text file in the working folder.</summary>
	public static class PlayerPrefs {
		public const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read() => File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		static void Write(string key, string value)
		{
			var all = Read();
			all[key] = value;
			File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key, int defaultValue) => Read().TryGetValue(key, out var v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		public static float GetFloat(string key, float defaultValue) => Read().TryGetValue(key, out var v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		public static void SetInt(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine(message);
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Mathf {
		public static float Floor(float f) => MathF.Floor(f);
	}

	/// <summary>
	/// Not Unity API: the stand-in's scene and frame loop, driven by the host. A frame starts new
	/// behaviours, runs the host's event, the physics steps due (FixedUpdate), then Update, LateUpdate
	/// and OnGUI of enabled behaviours on active objects, steps coroutines, clears the frame's input
	/// and then does a requested load.
	/// </summary>
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<IEnumerator> routines = new List<IEnumerator>();
		/// <summary>Physics runs 50 steps a second; at a higher frame rate some frames run none.</summary>
		public static int frameRate = 50, frames;

		public static void Load(int index)
		{
			objects.Clear();
			routines.Clear();
			Application.pending = -1;
			Application.loadedLevel = index;
			Application.loadedLevelName = Application.levels[index];
			Application.build(index);
		}

		static List<MonoBehaviour> Running() => objects.Where(o => o.active)
			.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		public static void Frame(Action hostEvent = null)
		{
			foreach (var b in Running().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			hostEvent?.Invoke();
			frames++;
			int steps = frames * 50 / frameRate - (frames - 1) * 50 / frameRate;
			foreach (var method in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
				for (int i = method == "FixedUpdate" ? steps : 1; i > 0; i--)
					foreach (var b in Running().Where(b => b.started))
						Call(b, method);
			foreach (var r in routines.ToList())
				if (!r.MoveNext()) routines.Remove(r);
			Input.touches = new Touch[0];
			Input.keys.Clear();
			if (Application.pending >= 0) Load(Application.pending);
		}

		internal static void Call(MonoBehaviour b, string method, params object[] args)
		{
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// As in Unity, a script's exception is logged and the frame goes on.
			try {
				m?.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
		}
	}
}
