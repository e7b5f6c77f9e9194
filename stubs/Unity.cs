// Stands in for the Unity engine, the host of the scripts: only the members that src/ calls, and
// Engine.Frame, which runs one frame as Unity's player loop does. Nothing is drawn or simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Unlike Unity, which clones the whole hierarchy and wakes the clone at once, this makes
		/// shallow copies of the source's own components only, not its children; each copy keeps
		/// the source's awoken and started flags, so it runs Awake and Start in a later frame only
		/// if the source never did.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = ((Component)original).gameObject;
			GameObject clone = new GameObject (source.name) { tag = source.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component part in source.components.Where (c => !(c is Transform))) {
				Component copy = (Component)part.MemberwiseClone ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			return clone.transform;
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.Prepend<Object> (o)).OfType<T> ().ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public static void print (object message) {
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Engine.now + time));
		}

		public void CancelInvoke (string methodName) {
			Engine.invokes.RemoveAll (i => i.script == this && i.method == methodName);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>
		/// Unity also runs OnEnable or OnDisable here; this stub only sets the flag.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T part = new T { gameObject = this };
			components.Add (part);
			return part;
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == tag);
		}
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public Quaternion rotation;
		/// <summary>
		/// Setting parent here moves nothing: position stays a world value of its own, whereas in
		/// Unity a child moves with its parent.
		/// </summary>
		public Transform parent;

		/// <summary>
		/// Unlike Unity, which keeps eulerAngles within 0 to 360, this adds without wrapping, so
		/// turning by -5 degrees reads as -5, not 355.
		/// </summary>
		public void Rotate (Vector3 eulers) {
			eulerAngles = new Vector3 (eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 down = new Vector3 (0, -1, 0);

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 v, float d) {
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}
	}

	public struct Quaternion {
	}

	public class Collider : Component {
	}

	public class MeshRenderer : Component {
		public bool enabled = true;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		/// <summary>
		/// Unloads the scene: its objects and their pending Invokes go. Building the next one is the host's part.
		/// </summary>
		public static void LoadLevel (int index) {
			loadedLevel = index;
			Engine.objects.Clear ();
			Engine.invokes.Clear ();
		}
	}

	/// <summary>
	/// The engine's player loop, the one member beyond Unity's own API.
	/// </summary>
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour script, string method, double time)> invokes = new List<(MonoBehaviour, string, double)> ();
		internal static double now;

		/// <summary>
		/// Awake, then Start, once on each behaviour of an active object; Update on each; then time moves
		/// on by Time.timeScale / 60 s and the Invokes that are due run.
		/// </summary>
		public static void Frame () {
			Time.deltaTime = Time.timeScale / 60f;
			List<MonoBehaviour> waking;
			while ((waking = Scripts ().Where (s => !s.awoken).ToList ()).Count > 0) {
				foreach (MonoBehaviour script in waking) {
					script.awoken = true;
					Send (script, "Awake");
				}
			}
			foreach (MonoBehaviour script in Scripts ().Where (s => !s.started)) {
				if (script.gameObject.activeInHierarchy) {
					script.started = true;
					Send (script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts ()) {
				if (script.started && script.gameObject.activeInHierarchy)
					Send (script, "Update");
			}
			now += Time.deltaTime;
			foreach (var due in invokes.Where (i => i.time <= now).ToList ()) {
				invokes.Remove (due);
				Send (due.script, due.method);
			}
		}

		static List<MonoBehaviour> Scripts () {
			return Object.FindObjectsOfType<MonoBehaviour> ().ToList ();
		}

		static void Send (MonoBehaviour script, string message) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Slider : Component {
		public float minValue, maxValue = 1;
		float current;

		public float value {
			get { return current; }
			set { current = Math.Clamp (value, minValue, maxValue); }
		}
	}
}

namespace UnityEngine.SceneManagement {
	// Only imported by the scripts.
	static class Nothing {
	}
}
