// Stand-in for Unity's object model: objects, components, behaviours and the transform hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void Destroy(GameObject obj) {
			Engine.destroyed.Add(obj);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = Copy(original, position);
			clone.name = original.name + "(Clone)";
			clone.transform.rotation = rotation;
			// The clone is always made active, unlike Unity, where it keeps the original's active
			// state.
			clone.activeSelf = true;
			return clone;
		}

		static GameObject Copy(GameObject original, Vector3 position) {
			GameObject clone = new GameObject(original.name);
			clone.tag = original.tag;
			clone.activeSelf = original.activeSelf;
			clone.transform.position = position;
			clone.transform.rotation = original.transform.rotation;
			clone.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform))) {
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				// Copies public instance fields as they are, so a reference to an object inside
				// the original still points there. Unity instead copies serialized fields and
				// remaps such references to the clone.
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(copy, f.GetValue(c));
				clone.Attach(copy);
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, position + child.position - original.transform.position).transform.parent = clone.transform;
			return clone;
		}
	}

	public class Component : Object {
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } }

		public T GetComponent<T>() where T : Component {
			return owner.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component {
			return owner.GetComponentInChildren<T>();
		}

		public T GetComponentInParent<T>() where T : Component {
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.GetComponent<T>();
				if (c != null)
					return c;
			}
			return null;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c) {
			c.owner = this;
			components.Add(c);
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>() where T : Component {
			// Includes inactive objects, unlike Unity's default, which skips them.
			return Hierarchy().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
		}

		internal List<GameObject> Hierarchy() {
			List<GameObject> all = new List<GameObject> { this };
			foreach (Transform child in transform.children)
				all.AddRange(child.gameObject.Hierarchy());
			return all;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Live().Where(g => g.tag == tag).ToArray();
		}
	}

	public class Transform : Component {
		Vector3 point;
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get { return point; }
			set {
				foreach (Transform child in children)
					child.position += value - point;
				point = value;
			}
		}

		public Transform parent {
			get { return up; }
			set {
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (up != null)
					up.children.Add(this);
			}
		}

		public Transform root { get { return up == null ? this : up.root; } }
	}
}
