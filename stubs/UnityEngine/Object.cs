// Stand-in for the Unity engine (not rebuilt): objects, components and behaviours, with only the
// members the game's scripts call. The frame loop that drives them is Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Acts at once, removing a component from its object's list and flagging an object, unlike
		/// Unity, which destroys both only after the current frame's updates.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject go)
				go.destroyed = true;
			else if (obj is Component c)
				c.gameObject.components.Remove(c);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}

		// An active copy of the original and its components, put into the loaded scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			// Copies only the source's own components besides its Transform, so children are not
			// cloned and the copy's scale is the default, unlike Unity, which clones the whole
			// hierarchy with its scale.
			foreach (var c in source.components.Where(c => !(c is Transform))) {
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Awake(copy);
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, destroyed, kept;

		// A new object joins the loaded scene.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		// By name, or by a "parent/child" path, over the active objects of the scene.
		public static GameObject Find(string path) {
			var names = path.Split('/');
			return Engine.Scene.FirstOrDefault(go => go.activeInHierarchy && go.HasPath(names, names.Length - 1));
		}

		bool HasPath(string[] names, int last) {
			if (name != names[last])
				return false;
			if (last == 0)
				return true;
			return transform.parent != null && transform.parent.gameObject.HasPath(names, last - 1);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.Scene.FirstOrDefault(go => go.activeInHierarchy && go.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		// The old shortcuts to the object's own components.
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		// Runs to the first yield now; the rest on later frames.
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invoker { owner = this, method = methodName, next = Engine.clock + time, rate = repeatRate });
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		public Transform parent;

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>
		/// Ignores parents, unlike Unity, which converts through every parent's transform.
		/// </summary>
		public Vector3 InverseTransformPoint(Vector3 point) {
			var local = Quaternion.Inverse(rotation) * (point - position);
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {
		}
	}

	public class HideInInspector : Attribute {
	}
}
