// Stand-in for the Unity engine (UnityEngine): objects, components, transforms, scripts and the
// frame loop they run in. Engine is the stand-in's own driver, which the start calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return o != null && !(o is Component ? ((Component)o).gameObject : o).destroyed;
		}
		// Destroyed at the end of the frame, with its children.
		public static void Destroy (Object o) {
			// Only GameObjects can be destroyed here; a component passed in throws
			// InvalidCastException, while Unity destroys just that component.
			if (o) Engine.doomed.Add ((GameObject)o);
		}
		public static Object Instantiate (Object original) {
			// Anything but a Prefab throws here, and the copy is built afresh by the recipe rather
			// than cloned as Unity does.
			GameObject copy = ((Prefab)original).build ();
			copy.name = original.name + "(Clone)";
			return copy;
		}
	}

	/// <summary>What Resources.Load hands out: a recipe that builds the prefab's objects.</summary>
	public class Prefab : Object {
		public Func<GameObject> build;
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		bool activeSelf = true;
		/// <summary>
		/// Any string is accepted here; Unity throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}
		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) {
			// Only the flag changes here; no OnEnable or OnDisable is sent, unlike Unity.
			activeSelf = value;
		}
		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}
		// A name, or a path such as "group A/Team 3/flag"; active objects only.
		public static GameObject Find (string name) {
			string[] path = name.Split ('/');
			foreach (GameObject g in all) {
				Transform t = g.name == path[0] ? g.transform : null;
				for (int i = 1; i < path.Length && t != null; i++) {
					t = t.FindChild (path[i]);
				}
				if (t != null && t.gameObject.activeInHierarchy) {
					return t.gameObject;
				}
			}
			return null;
		}
		internal void Send (string message, object arg = null) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				script.Call (message, arg);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition, eulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
			}
		}
		public Vector3 position {
			// Parent rotation and scale are ignored here, and positions just add up, unlike Unity.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Quaternion rotation {
			// The given rotation is ignored and the angles reset to zero, while Unity sets the
			// rotation given.
			set { eulerAngles = Vector3.zero; }
		}
		public void Translate (float x, float y, float z) {
			localPosition = localPosition + new Vector3 (x, y, z);
		}
		public Transform FindChild (string name) {
			return children.Find (c => c.name == name);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour {
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.Run (this, routine);
		}
		public void StartCoroutine (string method) {
			StartCoroutine ((IEnumerator)Call (method));
		}
		public void InvokeRepeating (string method, float time, float repeatRate) {
			StartCoroutine (Repeat (method, time, repeatRate));
		}
		IEnumerator Repeat (string method, float time, float repeatRate) {
			yield return new WaitForSeconds (time);
			while (true) {
				Call (method);
				yield return new WaitForSeconds (repeatRate);
			}
		}
		// Calls a script's message (Start, Update, OnMouseDown...) when the script has it.
		internal object Call (string name, object arg = null) {
			MethodInfo m;
			if (!methods.TryGetValue ((GetType (), name), out m)) {
				m = methods[(GetType (), name)] = GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (m == null) return null;
			object[] args = m.GetParameters ().Length == 0 ? null : new[] { arg };
			return m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	/// <summary>The stand-in's driver: runs frames of 1/60 s and sends clicks.</summary>
	public static class Engine {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
		}
		static List<Routine> routines = new List<Routine> ();
		internal static List<GameObject> doomed = new List<GameObject> ();
		public static List<GameObject> objects { get { return GameObject.all; } }

		internal static void Run (MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			if (Step (r)) routines.Add (r);
		}
		static bool Step (Routine r) {
			if (!r.body.MoveNext ()) return false;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = Time.time + (wait == null ? 0 : wait.seconds);
			return true;
		}
		static List<MonoBehaviour> Scripts () {
			return GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}

		public static void Click (GameObject clicked) {
			clicked.Send ("OnMouseDown");
		}
		public static void Frame () {
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Input.NextFrame ();
			foreach (MonoBehaviour script in Scripts ().Where (s => !s.started)) {
				script.started = true;
				script.Call ("Start");
			}
			// Physics steps once per frame by the frame's time here, while Unity steps at a fixed
			// interval apart from frames.
			Physics2D.Step (Time.deltaTime);
			foreach (MonoBehaviour script in Scripts ().Where (s => s.started && s.gameObject.activeInHierarchy)) {
				script.Call ("Update");
			}
			foreach (Routine r in routines.ToList ()) {
				if (r.owner.gameObject.destroyed || (r.wake <= Time.time && !Step (r))) routines.Remove (r);
			}
			foreach (GameObject g in doomed) {
				g.transform.parent = null;
				Kill (g);
			}
			doomed.Clear ();
		}
		static void Kill (GameObject g) {
			g.destroyed = true;
			GameObject.all.Remove (g);
			foreach (Transform child in g.transform.children) {
				Kill (child.gameObject);
			}
		}
	}
}
