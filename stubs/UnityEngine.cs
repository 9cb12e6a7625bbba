// A plain stand-in of the Unity engine: only the members that the scripts in src/ call, and the few that
// the console host in example/ needs to build a level, run frames and click. It is not the engine: there is
// no renderer, sound device or physics engine. Colliders are upright boxes, one frame is one fixed step,
// and what a player would see or hear goes to the console, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		internal float this [int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		internal static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			Vector3 axis = new Vector3 (rotation.x, rotation.y, rotation.z);
			Vector3 twice = Vector3.Cross (axis, point) * 2;
			return point + twice * rotation.w + Vector3.Cross (axis, twice);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public class Object {
		public string name;

		/// <summary>The object goes at the end of the frame, with its coroutines.</summary>
		public static void Destroy (Object obj) {
			Engine.destroyed.Add ((GameObject)obj);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return ((GameObject)original).Copy (position, rotation);
		}

		/// <summary>The components of type T on active objects, in the order the objects were made.</summary>
		public static T[] FindObjectsOfType<T> () where T : Component {
			return Engine.scene.Where (thing => thing.activeSelf).SelectMany (thing => thing.components.OfType<T> ()).ToArray ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.scene.FirstOrDefault (thing => thing.activeSelf && thing.tag == tag);
		}

		/// <summary>An active copy with copied components; fields that named this object name the copy.</summary>
		internal GameObject Copy (Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (name) { tag = tag };
			copy.components = components.Select (component => component.Clone ()).ToList ();
			foreach (Component component in copy.components)
				for (Type type = component.GetType (); type != typeof(Object); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue (component) == this)
							field.SetValue (component, copy);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer> (); } }

		internal Component Clone () { return (Component)MemberwiseClone (); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.Routine coroutine = new Engine.Routine { owner = this, body = routine };
			Engine.routines.Add (coroutine);
			Engine.Resume (coroutine);
		}

		public static void print (object message) { Console.WriteLine (message); }
	}

	/// <summary>An upright box of the given size around its object's position.</summary>
	public class Collider : Component {
		public Vector3 size;
		public bool isTrigger;

		internal bool Overlaps (Collider other) {
			for (int axis = 0; axis < 3; axis++)
				if (Math.Abs (transform.position[axis] - other.transform.position[axis]) >= (size[axis] + other.size[axis]) / 2)
					return false;
			return true;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) { Console.WriteLine ("sound: " + clip.name); }
	}

	public class Camera : Component {
		public static Camera main { get { return FindObjectsOfType<Camera> ().FirstOrDefault (camera => camera.tag == "MainCamera"); } }

		/// <summary>A ray straight ahead from the screen point, which is taken as a point at the camera's depth.</summary>
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (new Vector3 (position.x, position.y, transform.position.z), transform.forward);
		}
	}

	public static class Physics {
		/// <summary>Finds the nearest active collider that the ray crosses.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (Collider box in Object.FindObjectsOfType<Collider> ()) {
				float enter = 0, leave = float.MaxValue;
				for (int axis = 0; axis < 3; axis++) {
					float from = ray.origin[axis] - box.transform.position[axis], way = ray.direction[axis], half = box.size[axis] / 2;
					if (way == 0) {
						if (Math.Abs (from) > half) leave = -1;
						continue;
					}
					float first = (-half - from) / way, second = (half - from) / way;
					enter = Math.Max (enter, Math.Min (first, second));
					leave = Math.Min (leave, Math.Max (first, second));
				}
				if (enter <= leave && enter < nearest) {
					nearest = enter;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public static class Input {
		internal static bool pressed;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonDown (int button) { return button == 0 && pressed; }

		/// <summary>The host's left click at a screen point, seen by the next frame.</summary>
		public static void Press (Vector3 position) {
			mousePosition = position;
			pressed = true;
		}
	}

	public static class Application {
		internal static string pending;

		public static string loadedLevelName { get; internal set; }

		/// <summary>The level is swapped in at the end of the frame.</summary>
		public static void LoadLevel (string name) { pending = name; }

		public static void OpenURL (string url) { Console.WriteLine ("open: " + url); }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { ints[key] = value; }

		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Time {
		public static float deltaTime { get { return fixedDeltaTime; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>The host's side of the stand-in: it names the level builder and runs the frames.</summary>
	public static class Engine {
		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal int resume;
		}

		/// <summary>Called with the level's name when a loaded level is swapped in.</summary>
		public static Action<string> BuildLevel;
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<GameObject> destroyed = new List<GameObject> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();
		static int frame;

		/// <summary>One frame: Start, FixedUpdate, movement, triggers, Update, coroutines, then what was destroyed or loaded.</summary>
		public static void RunFrame () {
			frame++;
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour> ())
				if (!behaviour.started) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour> ())
				if (behaviour.started) Call (behaviour, "FixedUpdate");
			foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody> ())
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			Touch ();
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour> ())
				if (behaviour.started) Call (behaviour, "Update");
			foreach (Routine routine in routines.ToArray ())
				if (frame >= routine.resume && routines.Contains (routine)) Resume (routine);
			Input.pressed = false;
			scene.RemoveAll (destroyed.Contains);
			routines.RemoveAll (routine => destroyed.Contains (routine.owner.gameObject));
			destroyed.Clear ();
			if (Application.pending == null) return;
			Application.loadedLevelName = Application.pending;
			Application.pending = null;
			scene.Clear ();
			routines.Clear ();
			touching.Clear ();
			Console.WriteLine ("level: " + Application.loadedLevelName);
			BuildLevel (Application.loadedLevelName);
		}

		internal static void Resume (Routine routine) {
			if (!routine.body.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resume = frame + (wait == null ? 1 : (int)Math.Round (wait.seconds / Time.deltaTime));
		}

		/// <summary>OnTriggerEnter on both objects when two active colliders, one a trigger, begin to overlap.</summary>
		static void Touch () {
			Collider[] boxes = Object.FindObjectsOfType<Collider> ();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>> ();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++) {
					Tuple<Collider, Collider> pair = Tuple.Create (boxes[i], boxes[j]);
					if (!(boxes[i].isTrigger || boxes[j].isTrigger) || !boxes[i].Overlaps (boxes[j])) continue;
					now.Add (pair);
					if (touching.Contains (pair)) continue;
					Enter (boxes[i], boxes[j]);
					Enter (boxes[j], boxes[i]);
				}
			touching = now;
		}

		static void Enter (Collider box, Collider other) {
			foreach (MonoBehaviour behaviour in box.gameObject.components.OfType<MonoBehaviour> ())
				Call (behaviour, "OnTriggerEnter", other);
		}

		static void Call (MonoBehaviour behaviour, string method, params object[] arguments) {
			MethodInfo found = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) found.Invoke (behaviour, arguments);
		}
	}
}
