// Stand-in for the Unity player: holds the loaded level, steps frames, sends messages by name and feeds input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		public static string level;
		public static bool quit;
		public static string url;
		internal static string nextLevel;
		internal static List<GameObject> destroyed = new List<GameObject>();
		static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static GameObject pressed;
		static bool release;

		public static void Register(string name, Action build) {
			levels[name] = build;
		}

		public static void Start(string name) {
			Time.time = 0;
			Time.timeScale = 1;
			Random.generator = new System.Random(0);
			quit = false;
			url = null;
			objects.Clear();
			Load(name);
		}

		public static GameObject Prefab(GameObject go) {
			objects.RemoveAll(go.Hierarchy().Contains);
			return go;
		}

		public static List<GameObject> Live() {
			return objects.Where(g => g.activeInHierarchy).ToList();
		}

		public static void Step() {
			Broadcast(null);
			// FixedUpdate and the overlap check run once per frame and not at all while timeScale
			// is zero, unlike Unity's separate fixed-step clock.
			if (Time.timeScale != 0) {
				Broadcast("FixedUpdate");
				Physics();
			}
			Mouse();
			Broadcast("Update");
			foreach (GameObject go in destroyed.ToList())
				Remove(go);
			destroyed.Clear();
			Time.time += Time.deltaTime;
			Input.key = KeyCode.None;
			Input.mouseDown = false;
			if (nextLevel != null)
				Load(nextLevel);
		}

		public static void Key(KeyCode key) {
			Input.key = key;
			Step();
			Step();
		}

		public static void Press(Vector3 screenPoint) {
			Input.mousePosition = screenPoint;
			Input.mouseDown = true;
			Step();
		}

		public static void Release() {
			release = true;
			Step();
		}

		public static void Pause() {
			Broadcast("OnApplicationPause", true);
			Step();
		}

		static void Load(string name) {
			nextLevel = null;
			foreach (GameObject go in objects.ToList())
				Remove(go);
			contacts.Clear();
			pressed = null;
			level = name;
			levels[name]();
			Step();
		}

		static void Remove(GameObject go) {
			go.transform.parent = null;
			foreach (GameObject g in go.Hierarchy().Where(objects.Contains)) {
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
					Call(b, "OnDestroy");
				objects.Remove(g);
			}
		}

		static void Broadcast(string message, params object[] args) {
			foreach (GameObject go in Live())
				SendTo(go, message, args);
		}

		static void SendTo(GameObject go, string message, params object[] args) {
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) {
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
				if (message != null)
					Call(b, message, args);
			}
		}

		static void Call(MonoBehaviour b, string message, params object[] args) {
			for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null)
					continue;
				try {
					m.Invoke(b, args);
				} catch (TargetInvocationException e) {
					Debug.LogError(e.InnerException);
				}
				return;
			}
		}

		static void Physics() {
			List<BoxCollider2D> boxes = Live().SelectMany(g => g.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].transform.root != boxes[j].transform.root && boxes[i].Overlaps(boxes[j]))
						now.Add((boxes[i], boxes[j]));
			// Only enter messages go out, when a pair starts overlapping, with no Stay or Exit and
			// no Rigidbody2D needed, which Unity requires.
			foreach ((BoxCollider2D a, BoxCollider2D b) in now.Except(contacts).ToList()) {
				Contact(a, b);
				Contact(b, a);
			}
			contacts = now;
		}

		static void Contact(BoxCollider2D self, BoxCollider2D other) {
			if (self.isTrigger || other.isTrigger)
				SendTo(self.gameObject, "OnTriggerEnter2D", other);
			else
				SendTo(self.gameObject, "OnCollisionEnter2D", new Collision2D { collider = other });
		}

		static void Mouse() {
			if (Input.mouseDown && Camera.main != null) {
				Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// The enabled box with the lowest z that holds the point is pressed, with no
				// raycast as in Unity.
				pressed = Live().Where(g => g.GetComponent<BoxCollider2D>() is BoxCollider2D c && c.enabled && c.Contains(p)).OrderBy(g => g.transform.position.z).FirstOrDefault();
				if (pressed != null)
					SendTo(pressed, "OnMouseDown");
			} else if (release && pressed != null) {
				SendTo(pressed, "OnMouseUp");
				pressed = null;
			}
			release = false;
		}
	}
}
