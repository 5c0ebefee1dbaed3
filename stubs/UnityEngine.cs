// Stand-in for the Unity engine, which can't be had here: only the members that the scripts in src/
// call, and as much of the engine's running (scenes, frames, messages, Invoke, coroutines) as they
// rely on, for the start in example/ to drive through Engine. Nothing is drawn, played or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3 (0, 0, 1);

		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt (dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			float k = maxDistanceDelta / distance;
			return new Vector3 (current.x + dx * k, current.y + dy * k, current.z + dz * k);
		}

		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke (string methodName, float time) {
			Engine.Later (time, () => Engine.Call (this, methodName));
		}

		// Runs up to the first yield now, and on from each WaitForSeconds once its scaled time has passed.
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				Engine.Later ((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine (routine));
		}

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class GameObject {
		public string name, tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		// Made in the scene that is open.
		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.Objects.Add (this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		// As in Unity, these see only objects that are active in the hierarchy.
		public static GameObject Find (string name) => Engine.Objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		public static GameObject FindWithTag (string tag) => Engine.Objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public Transform parent { get; private set; }

		public void SetParent (Transform parent) {
			this.parent = parent;
		}

		// Moves along the object's own axes, turned by its yaw.
		public void Translate (Vector3 translation) {
			double yaw = eulerAngles.y * Math.PI / 180, sin = Math.Sin (yaw), cos = Math.Cos (yaw);
			position = new Vector3 (position.x + (float)(translation.x * cos + translation.z * sin), position.y + translation.y, position.z + (float)(translation.z * cos - translation.x * sin));
		}
	}

	[Flags]
	public enum RigidbodyConstraints {
		FreezePositionX = 2,
		FreezePositionZ = 8,
		FreezeAll = 126
	}

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component {
	}

	public class Animator : Component {
		public readonly Dictionary<string, bool> Bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			Bools[name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			return Bools.TryGetValue (name, out value) && value;
		}
	}

	public class AudioClip {
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class PlayerPrefs {
		public static readonly Dictionary<string, int> Stored = new Dictionary<string, int> ();

		public static void SetInt (string key, int value) {
			Stored[key] = value;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// Only asks for the scene: it is loaded after the frame.
		public static void LoadLevel (int index) {
			Engine.next = index;
		}

		public static void LoadLevel (string name) {
			Engine.next = Engine.scenes.First (s => s.Value.name == name).Key;
		}
	}

	// Not Unity's: the stand-in's own running, for the start to register scenes, run frames and send messages.
	public static class Engine {
		internal static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)> ();
		internal static int? next;
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		static readonly List<(double due, long order, Action call)> later = new List<(double, long, Action)> ();
		static double now;
		static long order;

		public static void Scene (int index, string name, Action build) {
			scenes[index] = (name, build);
		}

		// Drops the open scene with its pending calls, builds the one asked for, and wakes and starts its scripts.
		public static void Open (int index) {
			Objects.Clear ();
			later.Clear ();
			next = null;
			Application.loadedLevel = index;
			scenes[index].build ();
			Wake ();
		}

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Wake ();
			foreach (var script in Scripts ())
				if (script.started && Live (script))
					Call (script, "Update");
			foreach (var call in later.Where (c => c.due <= now).OrderBy (c => c.due).ThenBy (c => c.order).ToList ()) {
				later.Remove (call);
				call.call ();
			}
			if (next != null)
				Open (next.Value);
		}

		// Calls the method on each script of the object that has it; false when none has.
		public static bool Send (GameObject target, string method, params object[] args) {
			bool found = false;
			foreach (var script in target.components.OfType<MonoBehaviour> ().ToList ())
				found |= Call (script, method, args);
			return found;
		}

		// Finds the method by name, public or private, and reports what it throws, as Unity's console does.
		internal static bool Call (MonoBehaviour script, string method, params object[] args) {
			var found = script.GetType ().GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault (m => m.Name == method && m.GetParameters ().Length == args.Length);
			if (found == null)
				return false;
			var types = found.GetParameters ().Select (p => p.ParameterType).ToArray ();
			try {
				found.Invoke (script, args.Select ((a, i) => a is string s && types[i] != typeof (string) ? Convert.ChangeType (s, types[i], CultureInfo.InvariantCulture) : a).ToArray ());
			} catch (Exception e) {
				e = e.InnerException ?? e;
				Console.WriteLine (e.GetType ().Name + ": " + e.Message);
			}
			return true;
		}

		internal static void Later (double seconds, Action call) {
			later.Add ((now + seconds, order++, call));
		}

		static List<MonoBehaviour> Scripts () => Objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();

		static bool Live (MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

		// Awake for every script that has come to be active, again while an Awake turns more on; then Start.
		static void Wake () {
			for (bool again = true; again;) {
				again = false;
				foreach (var script in Scripts ())
					if (!script.awoken && script.gameObject.activeInHierarchy) {
						script.awoken = again = true;
						Call (script, "Awake");
					}
			}
			foreach (var script in Scripts ())
				if (script.awoken && !script.started && Live (script)) {
					script.started = true;
					Call (script, "Start");
				}
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}
}
