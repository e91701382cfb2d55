// Stand-in for the Unity engine (not rebuilt): the loaded scene and the frame loop that the host
// (player/) drives, sending the scripts' messages by name as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float FrameTime = 1f / 60;
		public static readonly List<GameObject> Scene = new List<GameObject>();
		// The host's build list, the scene builder it runs on a load, and where events print.
		public static string[] BuildList = new string[0];
		public static Action<string> Build = name => { };
		public static Action<string> Event = line => { };

		// This frame's input, set by the host; held buttons stay until released.
		public static bool tap;
		public static Vector2? click;
		public static UI.Button uiClick;
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly HashSet<string> held = new HashSet<string>();
		// Trigger and collision messages for the next physics step.
		public static readonly List<Action> physics = new List<Action>();

		public static int level;
		public static bool quit, loaded;
		internal static string pendingLoad;
		internal static double clock;
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invoker> invokes = new List<Invoker>();
		public static List<GuiCall> LastGui { get { return GUI.calls; } }

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
			public int frame;
		}

		internal class Invoker {
			public MonoBehaviour owner;
			public string method;
			public double next;
			public float rate;
		}

		static int frameCount;

		// A new start of the game: an empty scene, fresh time, screen and sound, the saved preferences
		// read back, and the scripts' static fields as a new load of the code leaves them.
		public static void Reset() {
			Scene.Clear();
			routines.Clear();
			invokes.Clear();
			physics.Clear();
			held.Clear();
			GUI.calls.Clear();
			tap = quit = loaded = false;
			click = null;
			uiClick = null;
			pendingLoad = null;
			clock = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Screen.SetResolution(1280, 720, false);
			PlayerPrefs.Load();
			foreach (var type in typeof(Engine).Assembly.GetTypes().Where(t => t.Namespace == null && !t.Name.Contains('<')))
				foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}

		// Destroys all that is not kept and has the host build the named scene.
		public static void LoadScene(string name) {
			Scene.RemoveAll(go => !Kept(go));
			level = Array.IndexOf(BuildList, name);
			Build(name);
			Event("scene loaded: " + name + " (" + level + ")");
		}

		static bool Kept(GameObject go) {
			return go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));
		}

		static bool Destroyed(GameObject go) {
			return go.destroyed || (go.transform.parent != null && Destroyed(go.transform.parent.gameObject));
		}

		static IEnumerable<MonoBehaviour> Behaviours() {
			return Scene.ToArray().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>().ToArray());
		}

		// One frame of 1/60 s.
		public static void Frame() {
			frameCount++;
			clock += Time.deltaTime;
			loaded = false;
			foreach (var go in Scene.ToArray().Where(go => go.activeInHierarchy))
				Awake(go);
			foreach (var b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				Send(b, "Start");
			}
			if (uiClick != null)
				uiClick.onClick.Invoke();
			uiClick = null;
			foreach (var body in Scene.Select(go => go.GetComponent<Rigidbody>()).Where(r => r != null))
				body.force = Vector3.zero;
			foreach (var b in Behaviours())
				Send(b, "FixedUpdate");
			foreach (var message in physics.ToArray())
				message();
			physics.Clear();
			foreach (var b in Behaviours())
				Send(b, "Update");
			foreach (var r in routines.ToArray().Where(r => r.frame <= frameCount && r.at <= clock)) {
				routines.Remove(r);
				Resume(r);
			}
			foreach (var i in invokes.ToArray())
				while (Alive(i.owner) && i.next <= clock) {
					i.next += i.rate;
					Send(i.owner, i.method);
				}
			GUI.calls.Clear();
			foreach (var b in Behaviours())
				Send(b, "OnGUI");
			tap = false;
			click = null;
			keys.Clear();
			var gone = new HashSet<GameObject>(Scene.Where(Destroyed));
			Scene.RemoveAll(gone.Contains);
			if (pendingLoad != null) {
				var name = pendingLoad;
				pendingLoad = null;
				if (Array.IndexOf(BuildList, name) < 0)
					Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the build list");
				else {
					LoadScene(name);
					loaded = true;
				}
			}
			routines.RemoveAll(r => !Alive(r.owner));
			invokes.RemoveAll(i => !Alive(i.owner));
		}

		// Plays the sounds set to play on awake and sends Awake, once for each component.
		internal static void Awake(GameObject go) {
			foreach (var c in go.components.Where(c => !c.awoken).ToArray()) {
				c.awoken = true;
				if (c is AudioSource && ((AudioSource)c).playOnAwake)
					((AudioSource)c).Play();
				if (c is MonoBehaviour)
					Send((MonoBehaviour)c, "Awake");
			}
		}

		static bool Alive(MonoBehaviour b) {
			return Scene.Contains(b.gameObject) && b.gameObject.components.Contains(b);
		}

		// Delivers a message to every behaviour of the object, as a trigger or collision does.
		public static void SendToObject(GameObject target, string message, object argument) {
			foreach (var b in target.components.OfType<MonoBehaviour>().ToArray())
				Send(b, message, argument);
		}

		// Calls the named method, public or private, if the behaviour has one; a script's exception
		// is logged and the frame goes on, as in Unity.
		static void Send(MonoBehaviour b, string message, params object[] arguments) {
			var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke(b, method.GetParameters().Length == 0 ? null : arguments);
			} catch (TargetInvocationException e) {
				Fail(b, message, e.InnerException);
			}
		}

		static void Fail(MonoBehaviour b, string message, Exception e) {
			Debug.Log(e);
			Event("exception: " + e.GetType().Name + " in " + b.GetType().Name + "." + message + ": " + e.Message);
		}

		internal static void Resume(Routine r) {
			try {
				if (!r.body.MoveNext())
					return;
			} catch (Exception e) {
				Fail(r.owner, "coroutine", e);
				return;
			}
			var wait = r.body.Current as WaitForSeconds;
			r.at = clock + (wait == null ? 0 : wait.seconds);
			r.frame = frameCount + 1;
			routines.Add(r);
		}
	}
}
