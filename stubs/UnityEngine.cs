// Stand-in for the Unity engine, the host, which is not rebuilt: only the members that src/ and the other
// stand-ins call, behaving as Unity does where the scripts rely on it, and the host's handles in Host.
// Nothing is drawn; a host builds the objects that a scene would hold and plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Takes effect at once here, deactivating the object and marking it and its components,
		/// whereas Unity carries out a Destroy at the end of the frame.
		/// </summary>
		public static void Destroy (Object o)
		{
			GameObject go = o as GameObject;
			if (go != null) {
				go.SetActive (false);
				foreach (Component c in go.components)
					c.destroyed = true;
				GameObject.all.Remove (go);
			} else if (o is Component) {
				((Component)o).Sleep ();
				((Component)o).gameObject.components.Remove ((Component)o);
			}
			o.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object o)
		{
			GameObject go = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (go != null)
				go.kept = true;
		}
	}

	public class ScriptableObject : Object { }

	public class Texture : Object { }

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this, name = name };
			components.Add (c);
			if (active)
				c.Wake ();
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public void SetActive (bool value)
		{
			if (value == active)
				return;
			active = value;
			foreach (Component c in components.ToArray ())
				if (value)
					c.Wake ();
				else
					c.Sleep ();
		}

		public static GameObject Find (string name) { return all.FirstOrDefault (g => g.active && g.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		internal virtual void Wake () { }
		internal virtual void Sleep () { }
	}

	public class Transform : Component
	{
		public Vector3 localPosition, localScale = Vector3.one;
		Vector3 angles;

		// The stand-in has no parenting, so world and local values are one.
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public Vector3 eulerAngles {
			get { return angles; }
			set { angles = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z)); }
		}

		public void Rotate (float x, float y, float z) { eulerAngles = angles + new Vector3 (x, y, z); }

		static float Wrap (float angle) { angle %= 360; return angle < 0 ? angle + 360 : angle; }
	}

	public class Camera : Component { public float orthographicSize = 5; }

	public class SpriteRenderer : Component { public Color color = new Color (1, 1, 1, 1); }

	public class LineRenderer : Component
	{
		readonly Vector3[] positions = new Vector3[2];
		public void SetPosition (int index, Vector3 position) { positions [index] = position; }
		public Vector3 GetPosition (int index) { return positions [index]; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Component
	{
		bool awoken, started, enabled;
		readonly List<KeyValuePair<float, string>> invokes = new List<KeyValuePair<float, string>> ();
		readonly List<KeyValuePair<float, IEnumerator>> coroutines = new List<KeyValuePair<float, IEnumerator>> ();

		// Messages are found by name, as Unity finds them, private methods too.
		void Send (string message)
		{
			MethodInfo m = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (this, null);
		}

		internal override void Wake ()
		{
			if (!awoken) {
				awoken = true;
				Send ("Awake");
			}
			if (gameObject.activeSelf && !enabled) {
				enabled = true;
				Send ("OnEnable");
			}
		}

		internal override void Sleep ()
		{
			coroutines.Clear ();
			if (enabled) {
				enabled = false;
				Send ("OnDisable");
			}
		}

		public void Invoke (string methodName, float time) { invokes.Add (new KeyValuePair<float, string> (Time.time + time, methodName)); }

		public void CancelInvoke (string methodName) { invokes.RemoveAll (i => i.Value == methodName); }

		// Runs at once to the first yield; a null yields a frame, a WaitForSeconds its time and at least a frame.
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add (new KeyValuePair<float, IEnumerator> (Time.time + Math.Max (1 / 60f, wait == null ? 0 : wait.seconds), routine));
			}
		}

		public static void print (object message) { Debug.Log (message); }

		internal void Frame (string step)
		{
			if (!enabled)
				return;
			if (step == "Start" && !started) {
				started = true;
				Send ("Start");
			} else if (step == "Update" && started) {
				Send ("Update");
			} else if (step == "Delayed") {
				foreach (KeyValuePair<float, string> i in invokes.Where (i => i.Key < Time.time + 1e-4f).ToList ())
					if (invokes.Remove (i) && enabled)
						Send (i.Value);
				foreach (KeyValuePair<float, IEnumerator> c in coroutines.Where (c => c.Key < Time.time + 1e-4f).ToList ())
					if (coroutines.Remove (c))
						StartCoroutine (c.Value);
			} else if (step == "LateUpdate" && started) {
				Send ("LateUpdate");
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 one = new Vector3 (1, 1, 1);

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		/// <summary>
		/// Prints each part in .NET's default float format, while Unity's Vector3 rounds each part
		/// to a fixed number of decimals.
		/// </summary>
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) { return Math.Max (min, Math.Min (max, value)); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static void SetResolution (int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public enum KeyCode { RightArrow, LeftArrow }

	public static class Input
	{
		public static bool GetKey (KeyCode key) { return Host.KeysDown.Contains (key); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, so unlike Unity nothing is written to disk and values last for a
		/// single run.
		/// </summary>
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		public static void SetString (string key, string value) { prefs [key] = value; }
		public static string GetString (string key, string defaultValue = "") { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static int GetInt (string key, int defaultValue) { return Get (key, defaultValue); }
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static float GetFloat (string key, float defaultValue = 0) { return Get (key, defaultValue); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		// Ends the objects of the level left, but those kept by DontDestroyOnLoad.
		public static void LoadLevel (string name)
		{
			foreach (GameObject go in GameObject.all.Where (g => !g.kept).ToList ())
				Object.Destroy (go);
			// Only the name changes: unlike Unity, no objects of the named scene are loaded, so a
			// host builds them itself.
			loadedLevelName = name;
		}
	}

	// The host's handles: the keys held down, and frames played at 60 a second of game time.
	public static class Host
	{
		public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode> ();
		static int frames;

		public static void Play (float seconds)
		{
			for (int n = (int)Math.Round (seconds * 60); n > 0; n--) {
				frames++;
				Time.deltaTime = 1 / 60f;
				Time.time = frames / 60f;
				List<MonoBehaviour> behaviours = GameObject.all.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
				foreach (string step in new[] { "Start", "Update", "Delayed", "LateUpdate" })
					foreach (MonoBehaviour b in behaviours)
						if (!b.destroyed)
							b.Frame (step);
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
}
