// Stand-in for the Unity engine (not rebuilt): time, input, screen, saved preferences, the
// application, the log, sound, lights and materials. Input is what the host sets for one frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		// The frame time times the time scale.
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
	}

	public enum KeyCode { Escape, G }

	public enum TouchPhase { Began, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches {
			get { return Engine.tap ? new[] { new Touch { phase = TouchPhase.Began } } : new Touch[0]; }
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && Engine.tap;
		}

		public static bool GetKeyDown(KeyCode key) {
			return Engine.keys.Contains(key);
		}

		public static bool GetButton(string buttonName) {
			return Engine.held.Contains(buttonName);
		}
	}

	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	// Int, float and string values, saved to PlayerPrefs.txt in the working folder by Save and read
	// back at the next start.
	public static class PlayerPrefs {
		const string File = "PlayerPrefs.txt";
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		internal static void Load() {
			values.Clear();
			if (!System.IO.File.Exists(File))
				return;
			foreach (var line in System.IO.File.ReadAllLines(File)) {
				var part = line.Split('\t', 3);
				if (part[0] == "int")
					values[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
				else if (part[0] == "float")
					values[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
				else
					values[part[1]] = part[2];
			}
		}

		public static void Save() {
			System.IO.File.WriteAllLines(File, All.Select(v =>
				(v.Value is int ? "int" : v.Value is float ? "float" : "string") + "\t" + v.Key + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		public static IEnumerable<KeyValuePair<string, object>> All {
			get { return values.OrderBy(v => v.Key, StringComparer.Ordinal); }
		}

		static T Get<T>(string key, T defaultValue) {
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.level; } }
		public static string loadedLevelName { get { return Engine.BuildList[Engine.level]; } }

		// Carried out at the end of the frame.
		public static void LoadLevel(string name) {
			Engine.pendingLoad = name;
		}

		public static void OpenURL(string url) {
			Engine.Event("URL opened: " + url);
		}

		// Unity saves the preferences when the application quits.
		public static void Quit() {
			PlayerPrefs.Save();
			Engine.quit = true;
			Engine.Event("quit");
		}

		// There is no renderer: only the file name is reported.
		public static void CaptureScreenshot(string filename, int superSize) {
			Engine.Event("screenshot: " + filename);
		}
	}

	public static class Debug {
		// Appends to Player.log in the working folder.
		public static void Log(object message) {
			System.IO.File.AppendAllText("Player.log", message + "\n");
		}
	}

	// Editor and device only: these do nothing here.
	public static class Gizmos {
		public static Color color;
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public static class Handheld {
		public static void StopActivityIndicator() { }
	}

	public class AudioSource : Behaviour {
		public float pitch = 1;
		public bool playOnAwake;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Light : Behaviour {
		public Color color = Color.white;
	}

	public class Material : Object {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}
}
