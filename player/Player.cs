// The start (the player): does the engine's part. It builds the scenes of the build list
// (Scenes.cs), runs the frames and takes the typed commands of ../shared/jobs.md, one a line,
// printing the screen after each. The tests call the same Run.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlayer {
	public class Player {
		readonly TextWriter output;

		public Player(TextWriter output, string scene = null) {
			this.output = output;
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Engine.Reset();
			Engine.BuildList = Scenes.BuildList;
			Engine.Build = Scenes.Build;
			Engine.Event = output.WriteLine;
			Engine.LoadScene(scene ?? Scenes.BuildList[0]);
			Frames(1);
			Print();
		}

		public static int Main(string[] args) {
			var scene = args.Length > 0 ? string.Join(" ", args) : null;
			if (scene != null && !Scenes.BuildList.Contains(scene)) {
				Console.Error.WriteLine("no scene '" + scene + "' in the build list: " + string.Join(", ", Scenes.BuildList));
				return 1;
			}
			var player = new Player(Console.Out, scene);
			string line;
			while (!Engine.quit && (line = Console.ReadLine()) != null)
				player.Run(line);
			// Unity saves the preferences when the player closes.
			PlayerPrefs.Save();
			return 0;
		}

		// Runs one typed command, its frames, and prints the screen.
		public void Run(string line) {
			output.WriteLine("> " + line);
			var words = line.Trim().Split(' ', 2);
			var rest = words.Length > 1 ? words[1].Trim() : "";
			try {
				switch (words[0]) {
					case "tap": Engine.tap = true; Frames(2); break;
					case "type": Scenes.TextField.text = rest; Frames(1); break;
					case "press":
						if (!Press(rest)) {
							output.WriteLine("no button '" + rest + "' on the screen");
							return;
						}
						Frames(2);
						break;
					case "key": Engine.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); Frames(2); break;
					case "hold": Engine.held.Add(rest); Frames(1); break;
					case "release": Engine.held.Remove(rest); Frames(1); break;
					case "wait": Frames(Math.Max(1, (int)Math.Round(float.Parse(rest) / Engine.FrameTime))); break;
					case "rpm": Wheels(w => w.rpm = float.Parse(rest)); break;
					case "slip": Wheels(w => w.sidewaysSlip = float.Parse(rest)); break;
					case "enter": Enter(rest.Substring(0, rest.LastIndexOf(' ')), rest.Substring(rest.LastIndexOf(' ') + 1)); break;
					case "hit": Hit(int.Parse(rest)); break;
					case "prefs":
						Frames(1);
						foreach (var pref in PlayerPrefs.All)
							output.WriteLine("pref " + pref.Key + " = " + pref.Value);
						break;
					case "quit": Application.Quit(); return;
					default: output.WriteLine("unknown command: " + line); return;
				}
			} catch (Exception e) when (e is FormatException || e is ArgumentException || e is NullReferenceException) {
				output.WriteLine("cannot do '" + line + "' here: " + e.Message);
				return;
			}
			Print();
		}

		// The frames of a command, then more while a frame ended with a scene load, so that the new
		// scene has drawn itself.
		void Frames(int count) {
			for (int i = 0; i < count && !Engine.quit; i++)
				Engine.Frame();
			for (int i = 0; i < 10 && Engine.loaded && !Engine.quit; i++)
				Engine.Frame();
		}

		// The first button of the last screen with this style name or text; else a UI button object.
		bool Press(string name) {
			var button = Engine.LastGui.FirstOrDefault(c => c.kind == "Button" && (c.style == name || c.text == name));
			if (button != null) {
				Engine.click = new Vector2(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
				return true;
			}
			var found = GameObject.Find(name);
			Engine.uiClick = found == null ? null : found.GetComponent<Button>();
			return Engine.uiClick != null;
		}

		void Wheels(Action<WheelCollider> set) {
			foreach (var wheel in Engine.Scene.Select(go => go.GetComponent<WheelCollider>()).Where(w => w != null))
				set(wheel);
			Frames(1);
		}

		// A collider tagged tag enters the trigger object.
		void Enter(string target, string tag) {
			var trigger = GameObject.Find(target);
			if (trigger == null)
				throw new ArgumentException("no object '" + target + "'");
			var other = GameObject.FindGameObjectWithTag(tag);
			if (other == null) {
				other = new GameObject(tag) { tag = tag };
				Engine.Scene.Remove(other);
			}
			var collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
			Engine.physics.Add(() => Engine.SendToObject(trigger, "OnTriggerEnter", collider));
			Frames(1);
		}

		// The car collides with a wall at count contact points.
		void Hit(int count) {
			var car = GameObject.FindGameObjectWithTag("Player");
			var wall = new GameObject("Wall");
			Engine.Scene.Remove(wall);
			var contacts = Enumerable.Range(0, count).Select(i => new ContactPoint { point = car.transform.position + new Vector3(i * 0.5f, 0, 2) }).ToArray();
			Engine.physics.Add(() => Engine.SendToObject(car, "OnCollisionEnter", new Collision { gameObject = wall, contacts = contacts }));
			Frames(1);
		}

		static string Path(GameObject go) {
			return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;
		}

		void Line<T>(string title, Func<T, string> show) where T : Component {
			var shown = Engine.Scene.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<T>()).Where(c => c != null).Select(show).Where(s => s != null).ToArray();
			if (shown.Length > 0)
				output.WriteLine(title + ": " + string.Join(" | ", shown));
		}

		// The screen: scene, time scale, volume; GUITextures, UI texts, models, lights and playing
		// sounds of the active objects; then the last OnGUI pass's calls in order.
		void Print() {
			output.WriteLine("== " + Application.loadedLevelName + " (" + Engine.level + ") | time scale " + Time.timeScale + " | volume " + AudioListener.volume);
			Line<GUITexture>("GUITextures", t => Path(t.gameObject));
			Line<Text>("Texts", t => Path(t.gameObject) + " \"" + t.text + "\"");
			Line<Renderer>("Models", r => Path(r.gameObject) + " alpha " + r.material.color.a);
			Line<Light>("Lights", l => Path(l.gameObject) + " " + l.color);
			Line<AudioSource>("Sounds", s => s.isPlaying ? Path(s.gameObject) + (s.pitch == 1 ? "" : " pitch " + s.pitch) : null);
			foreach (var call in Engine.LastGui)
				output.WriteLine("  " + call);
		}
	}
}
