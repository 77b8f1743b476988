// Stand-in for the Unity engine, the scripts' host, which can't be had here: only the members that
// src/ calls, plus the frame loop (Engine) that the console host drives. Nothing is drawn and no
// physics is simulated; touches and landings are physics messages that the host delivers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public override string ToString () {
			return name;
		}

		/// <summary>
		/// Clones a GameObject: its name with "(Clone)", tag, layer, active flag and copies of its components.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.layer = original.layer;
			copy.activeSelf = original.activeSelf;
			copy.transform.position = position;
			foreach (Component c in original.GetComponents<Component> ()) {
				copy.Attach ((Component)c.MemberwiseClone ());
			}
			return copy;
		}

		public static void Destroy (Object obj, float t = 0f) {
			Engine.Destroy ((GameObject)obj, t);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// This object first, then each parent in turn.
		/// </summary>
		public T GetComponentInParent<T> () where T : class {
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T> ();
				if (found != null) {
					return found;
				}
			}
			return null;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		/// <summary>
		/// Calls the named method, private ones too, after that much scaled time.
		/// </summary>
		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			activeSelf = true;
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; internal set; }

		/// <summary>
		/// False when this object or one of its parents is inactive.
		/// </summary>
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
			Engine.Wake (this);
		}

		public T GetComponent<T> () where T : class {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : class {
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			Attach (component);
			return component;
		}

		internal void Attach (Component component) {
			component.gameObject = this;
			component.name = name;
			if (component is MonoBehaviour) {
				((MonoBehaviour)component).awoken = ((MonoBehaviour)component).started = false;
			}
			components.Add (component);
			Engine.Wake (this);
		}

		/// <summary>
		/// Calls the method on every script of this object, as a button or an animation event does.
		/// Inactive objects get no messages.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			if (!activeInHierarchy) {
				return;
			}
			bool received = false;
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ()) {
				received |= Engine.Call (script, methodName, value);
			}
			if (!received) {
				Debug.Log ("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		/// <summary>
		/// Only objects that are active in the hierarchy are found.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 forward = new Vector3 (0, 0, 1);
		public Transform parent;

		public void LookAt (Vector3 worldPosition) {
			float distance = Vector3.Distance (worldPosition, position);
			if (distance > 0) {
				forward = (worldPosition - position) * (1 / distance);
			}
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color (0, 0, 0, 1); } }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a);
		}
	}

	public class Rigidbody : Component {
		public bool useGravity = true;
		public float mass = 1;
		public Vector3 velocity;

		/// <summary>
		/// One physics step of the force; positions are not integrated.
		/// </summary>
		public void AddForce (Vector3 force) {
			velocity = velocity + force * (Time.fixedDeltaTime / mass);
		}
	}

	public class Collider : Behaviour {
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}

	public class Material {
		public Color color = new Color (1, 1, 1, 1);

		public override string ToString () {
			return "Material " + color;
		}
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	/// <summary>
	/// Also stands in for the animator controller: behaviours are attached to state names, and
	/// entering a state, by Play or by the trigger of that name, calls their OnStateEnter.
	/// </summary>
	public class Animator : Behaviour {
		public string state = "Idle";
		public readonly Dictionary<string, float> floats = new Dictionary<string, float> ();
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public readonly List<string> triggers = new List<string> ();
		public readonly Dictionary<string, StateMachineBehaviour> behaviours = new Dictionary<string, StateMachineBehaviour> ();

		public void SetFloat (string name, float value) {
			floats[name] = value;
		}

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public void SetTrigger (string name) {
			triggers.Add (name);
			Play (name);
		}

		public void Play (string stateName) {
			state = stateName;
			StateMachineBehaviour behaviour;
			if (behaviours.TryGetValue (stateName, out behaviour)) {
				behaviour.OnStateEnter (this, new AnimatorStateInfo (), 0);
			}
		}
	}

	public struct AnimatorStateInfo {
	}

	public class StateMachineBehaviour {
		public virtual void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;

		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		/// <summary>
		/// The keys that the host holds down.
		/// </summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		/// <summary>
		/// The keys held in the last frame.
		/// </summary>
		internal static readonly HashSet<KeyCode> heldBefore = new HashSet<KeyCode> ();

		/// <summary>
		/// True only in the first frame that the key is held.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) {
			return held.Contains (key) && !heldBefore.Contains (key);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Application {
		public static void LoadLevel (string name) {
			SceneManagement.SceneManager.LoadScene (name);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open URL " + url);
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	/// <summary>
	/// The frame loop, the host's part of Unity (not Unity API): the live objects, the lifecycle
	/// calls, Invoke and delayed Destroy, scene loading and the physics messages.
	/// </summary>
	public static class Engine {
		public const float frameTime = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>The host's builder: makes the objects of the scene of that name.</summary>
		public static Action<string> builder;
		public static string scene, pending;
		public static bool quit;
		public static double now;
		static readonly List<Tuple<MonoBehaviour, string, double>> invokes = new List<Tuple<MonoBehaviour, string, double>> ();
		static readonly List<Tuple<GameObject, double>> destroys = new List<Tuple<GameObject, double>> ();
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Destroys every object of the scene and builds the scene of that name.
		/// </summary>
		public static void Load (string name) {
			objects.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			pending = null;
			scene = name;
			Console.WriteLine ("scene " + name);
			builder (name);
		}

		/// <summary>
		/// One frame: Start, FixedUpdate (not while time stands still), Update, then what is due.
		/// </summary>
		public static void Step () {
			now += frameTime * Time.timeScale;
			foreach (MonoBehaviour script in Running ()) {
				if (!script.started) {
					script.started = true;
					Call (script, "Start", null);
				}
			}
			if (Time.timeScale != 0) {
				Each ("FixedUpdate");
			}
			Each ("Update");
			Input.heldBefore.Clear ();
			Input.heldBefore.UnionWith (Input.held);
			foreach (var due in invokes.Where (i => i.Item3 <= now + 1e-6).ToList ()) {
				invokes.Remove (due);
				if (objects.Contains (due.Item1.gameObject)) {
					Call (due.Item1, due.Item2, null);
				}
			}
			foreach (var due in destroys.Where (d => d.Item2 <= now + 1e-6).ToList ()) {
				destroys.Remove (due);
				Remove (due.Item1);
			}
			if (pending != null) {
				Load (pending);
			}
		}

		/// <summary>
		/// Delivers a physics message from other to target's scripts when both are active and both
		/// have an enabled Collider. Says whether it was delivered.
		/// </summary>
		public static bool Touch (GameObject target, string message, GameObject other) {
			Collider mine = target.GetComponent<Collider> (), theirs = other.GetComponent<Collider> ();
			if (!target.activeInHierarchy || !other.activeInHierarchy || mine == null || theirs == null || !mine.enabled || !theirs.enabled) {
				return false;
			}
			object argument = message.StartsWith ("OnCollision") ? new Collision { gameObject = other } : theirs;
			foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour> ()) {
				if (script.enabled) {
					Call (script, message, argument);
				}
			}
			return true;
		}

		/// <summary>
		/// Calls the method of that name, public or private, taking the argument if one is given.
		/// What it throws is printed, and the frame goes on.
		/// </summary>
		internal static bool Call (MonoBehaviour script, string method, object argument) {
			int count = argument == null ? 0 : 1;
			MethodInfo info = script.GetType ().GetMethods (Flags).FirstOrDefault (m => m.Name == method && m.GetParameters ().Length == count);
			if (info == null) {
				return false;
			}
			try {
				info.Invoke (script, argument == null ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				Console.WriteLine ("error in " + script.GetType ().Name + "." + method + " on " + script.name + ": " + e.InnerException.Message);
			}
			return true;
		}

		/// <summary>
		/// Awake, once, for each script of an object that is now active, and of its children.
		/// </summary>
		internal static void Wake (GameObject target) {
			if (!target.activeInHierarchy) {
				return;
			}
			foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour> ()) {
				if (!script.awoken) {
					script.awoken = true;
					Call (script, "Awake", null);
				}
			}
			foreach (GameObject child in Children (target)) {
				Wake (child);
			}
		}

		internal static void Invoke (MonoBehaviour script, string method, float time) {
			invokes.Add (Tuple.Create (script, method, now + time));
		}

		internal static void Destroy (GameObject target, float time) {
			if (time > 0) {
				destroys.Add (Tuple.Create (target, now + time));
			} else {
				Remove (target);
			}
		}

		/// <summary>
		/// Takes the object and its children out of the scene; their pending Invokes never run.
		/// </summary>
		static void Remove (GameObject target) {
			foreach (GameObject child in Children (target)) {
				Remove (child);
			}
			objects.Remove (target);
			invokes.RemoveAll (i => i.Item1.gameObject == target);
		}

		static List<GameObject> Children (GameObject target) {
			return objects.Where (o => o.transform.parent == target.transform).ToList ();
		}

		static List<MonoBehaviour> Running () {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).Where (s => s.enabled).ToList ();
		}

		static void Each (string method) {
			foreach (MonoBehaviour script in Running ()) {
				if (script.started && script.enabled && script.gameObject.activeInHierarchy) {
					Call (script, method, null);
				}
			}
		}
	}
}

namespace UnityEngine.UI {

	/// <summary>
	/// value is kept inside minValue..maxValue.
	/// </summary>
	public class Slider : Behaviour {
		public float minValue;
		public float maxValue = 1;
		float current;

		public float value {
			get { return current; }
			set { current = Math.Max (minValue, Math.Min (maxValue, value)); }
		}
	}

	public class Image : Behaviour {
	}
}

namespace UnityEngine.AI {

	public class NavMeshAgent : Behaviour {
		public Vector3 destination;
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>
		/// The scene is loaded at the end of the frame.
		/// </summary>
		public static void LoadScene (string sceneName) {
			Engine.pending = sceneName;
		}
	}
}

namespace UnityEngine.Playables {
}

namespace UnityStandardAssets.ImageEffects {
}
