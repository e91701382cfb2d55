// The start's build list and scenes (../shared/jobs.md, "Build list"). Scene files are not written:
// each scene's objects are created here with the components named there and the values an
// inspector would give them. Textures are named after their field, styles after skin and index.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlayer {
	/// <summary>
	/// Builds, in code, each scene of the build list, as objects with their components and
	/// inspector values. Engine.LoadScene calls Build after it has removed every object that is not
	/// kept.
	/// </summary>
	public static class Scenes {
		/// <summary>
		/// A scene's index here is its level number (Engine.level, Application.loadedLevel), so the
		/// order matters. There are five menus (0 to 4), then Race1, Time1, Drift1, Race2 and so on
		/// up to Drift9 (5 to 31), then nine more, 41 in all. For example, Drift10 is 32 and
		/// SceneButtons is 40.
		/// </summary>
		public static readonly string[] BuildList = new[] { "Splash", "GetName", "MainMenu", "SelectionMenu", "Options" }
			.Concat(Enumerable.Range(1, 9).SelectMany(n => new[] { "Race" + n, "Time" + n, "Drift" + n }))
			.Concat(new[] { "Drift10", "Drift11", "Drift12", "Example_Track 2", "Example_Track 1", "Example_Track", "Garage", "Buttons", "SceneButtons" })
			.ToArray();

		// The scene's text field, which the typed command `type` fills.
		public static Text TextField;

		public static void Build(string name) {
			// Cleared on every load, so a `type` command in a scene without a text field throws
			// NullReferenceException, which Player.Run reports as "cannot do".
			TextField = null;
			switch (name) {
				case "Splash": Splash(); break;
				case "GetName": GetName(); break;
				case "MainMenu": MainMenu(); break;
				case "SelectionMenu": SelectionMenu(); break;
				case "Options": Options(); break;
				case "Garage": Garage(); break;
				case "Buttons": Obj("Buttons").AddComponent<Buttons>(); break;
				case "SceneButtons": Obj("SceneButtons").AddComponent<SceneButtons>(); break;
				// Every other name falls through to Track: the Race, Time, Drift and Example_Track
				// scenes.
				default: Track(name); break;
			}
		}

		/// <summary>
		/// The name is what GameObject.Find, Player.Press and Player.Enter look objects up by, and
		/// Player.Print shows it in the parent/child path.
		/// </summary>
		static GameObject Obj(string name, GameObject parent = null) {
			var go = new GameObject(name);
			if (parent != null)
				go.transform.parent = parent.transform;
			return go;
		}

		/// <summary>
		/// One new object for each component, named after the field that will hold it.
		/// </summary>
		static T Add<T>(string name, GameObject parent = null) where T : Component, new() {
			return Obj(name, parent).AddComponent<T>();
		}

		/// <summary>
		/// A texture carries only its name, which GUI.DrawTexture records as the call's style, so
		/// the printed screen shows which field was drawn.
		/// </summary>
		static Texture2D Tex(string name) {
			return new Texture2D { name = name };
		}

		/// <summary>
		/// Skin("mainGUI", 8) gives the styles mainGUI[0] to mainGUI[7]. GUI.Button records the
		/// style name, and Player.Press matches a typed name against it, so "press mainGUI[2]"
		/// clicks the button drawn with that style.
		/// </summary>
		static GUISkin Skin(string name, int styles) {
			return new GUISkin { name = name, customStyles = Enumerable.Range(0, styles).Select(i => new GUIStyle { name = name + "[" + i + "]" }).ToArray() };
		}

		/// <summary>
		/// An inactive text is left out of Player.Print's Texts line, because it only lists objects
		/// active in the hierarchy, until a script activates it.
		/// </summary>
		static GameObject Text(string name, GameObject parent, bool active = true) {
			var text = Add<Text>(name, parent).gameObject;
			text.SetActive(active);
			return text;
		}

		// A prefab lives outside the scene and does not run.
		static GameObject Prefab(string name) {
			// Engine.Frame only awakes and runs objects in Engine.Scene, so taking the object back
			// out keeps its DestroyTimerScript from running.
			var go = Obj(name);
			Engine.Scene.Remove(go);
			go.AddComponent<DestroyTimerScript>();
			return go;
		}

		static void Splash() {
			// The TapTC script receives both GUITextures, its texture fields and a sound that does
			// not play on awake.
			var tc = Obj("TapTC").AddComponent<TapTC>();
			tc.BackGroundtex = Add<GUITexture>("BackGroundtex");
			tc.tap = Add<GUITexture>("tap");
			tc.tapObj = tc.tap.gameObject;
			tc.loading = Tex("loading");
			tc.loadingbar = Tex("loadingbar");
			tc.gamename = Tex("gamename");
			tc.sound = Add<AudioSource>("sound");
			var music = Obj("Music");
			music.AddComponent<AudioSource>();
			music.AddComponent<TapMusic>().i = 4;
		}

		static void GetName() {
			var g = Obj("Getname").AddComponent<Getname>();
			// The Name text becomes TextField, which the `type` command writes into.
			TextField = Add<Text>("Name");
			g.getName = TextField.gameObject;
			// "press Continue" reaches this button through GameObject.Find and Engine.uiClick,
			// because no OnGUI button is named so.
			g.ContBtn = Add<Button>("Continue");
			g.turbo = Add<AudioSource>("turbo");
			g.Cont = Tex("Cont");
			g.loading = Tex("loading");
			g.loadingbar = Tex("loadingbar");
		}

		static void MainMenu() {
			var m = Obj("MainMenu").AddComponent<MainMenu>();
			m.mainGUI = Skin("mainGUI", 8);
			m.exitButtons = Skin("exitButtons", 3);
			m.nameStyle = new GUIStyle { name = "nameStyle" };
			m.buttonSound = Add<AudioSource>("buttonSound");
			m.rallyName = Tex("rallyName");
			m.bg = Tex("bg");
			m.exitBox = Tex("exitBox");
			m.loading = Tex("loading");
			m.loadingbar = Tex("loadingbar");
			// "press DriftRally" invokes this listener on the next frame.
			Add<Button>("DriftRally").onClick.AddListener(m.DriftRally);
			Obj("AdCallScript").AddComponent<AdCallScript>();
			Obj("takeScreenShot").AddComponent<takeScreenShot>();
		}

		static void SelectionMenu() {
			var s = Obj("Selectionmenu").AddComponent<Selectionmenu>();
			s.BAckground = Tex("BAckground");
			s.lockTex = Tex("lockTex");
			s.SelectionGUI = Skin("SelectionGUI", 38);
			s.buttonSound = Add<AudioSource>("buttonSound");
			s.turboSound = Add<AudioSource>("turboSound");
			s.Sound = Add<AudioSource>("Sound");
			s.loading = Tex("loading");
			s.loadingbar = Tex("loadingbar");
		}

		static void Options() {
			var o = Obj("optionsCode").AddComponent<optionsCode>();
			o.BAckground = Tex("BAckground");
			o.optionBox = Tex("optionBox");
			o.controlbuttons = Skin("controlbuttons", 4);
			o.checkBox = Tex("checkBox");
			o.check = Tex("check");
			o.buttonSound = Add<AudioSource>("buttonSound");
			o.turboSound = Add<AudioSource>("turboSound");
		}

		static void Garage() {
			var c = Obj("Carselection").AddComponent<Carselection>();
			c.carGUI = Skin("carGUI", 35);
			c.carLabel = new GUIStyle { name = "carLabel" };
			c.locktex = Tex("locktex");
			c.rallyname = Tex("rallyname");
			// Each model has a Renderer, so all six appear on the printed Models line with their
			// material's alpha.
			var models = new[] { "boca", "bullet", "Forcez", "hound", "rhino", "skyline" }.Select(n => Add<Renderer>(n).gameObject).ToArray();
			c.boca = models[0];
			c.bullet = models[1];
			c.Forcez = models[2];
			c.hound = models[3];
			c.rhino = models[4];
			c.skyline = models[5];
			c.music = Add<AudioSource>("music");
			c.loading = Tex("loading");
			c.loadingbar = Tex("loadingbar");
			// The light appears on the printed Lights line with its colour.
			c.light1 = Add<Light>("Light");
		}

		// Race*, Time*, Drift* and Example_Track*: the car and its HUD, the finish, the signs and the
		// mode's race HUD.
		static void Track(string name) {
			var car = Obj("Car");
			// Player.Hit finds the car by this tag, and "enter Finish Player" sends the finish's
			// behaviours OnTriggerEnter with the car's collider.
			car.tag = "Player";
			car.AddComponent<Rigidbody>();
			car.AddComponent<Collider>();
			// It plays at the car's first Awake, so the car shows on the printed Sounds line from
			// the first frame.
			car.AddComponent<AudioSource>().playOnAwake = true;
			// Ordered front left, front right, rear left, rear right. An even index is the left
			// side (x -0.8) and an index below 2 is the front (z 1.3). For example, i = 3 gives
			// WheelRR at (0.8, 0.35, -1.3), a child of the car.
			var wheels = new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" }.Select((n, i) => {
				var wheel = Add<WheelCollider>(n, car);
				wheel.radius = 0.35f;
				wheel.transform.position = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0.35f, i < 2 ? 1.3f : -1.3f);
				return wheel;
			}).ToArray();
			var cc = car.AddComponent<CarControleScript>();
			cc.centerOfMass = new Vector3(0, -0.3f, 0);
			// The two data wheels are the rear pair.
			cc.dataWheel = wheels[2];
			cc.dataWheel2 = wheels[3];
			cc.maxTorque = 1500;
			cc.GearRatio = new[] { 4f, 3f, 2.2f, 1.6f, 1.2f };
			// axle 0 and axle 2 give two bars: front (wheels 0 and 1) and rear (wheels 2 and 3).
			for (int axle = 0; axle < 4; axle += 2) {
				var bar = car.AddComponent<AntiRollBar>();
				bar.WheelL = wheels[axle];
				bar.WheelR = wheels[axle + 1];
			}
			// Only the rear wheels skid. skid[0], on WheelRL, feeds the drift score below.
			var skid = wheels.Skip(2).Select(w => w.gameObject.AddComponent<SkiddingScript>()).ToArray();
			var gui = Obj("GUI");
			cc.leftPedal = Add<GUITexture>("Left", gui);
			cc.RightPedal = Add<GUITexture>("Right", gui);
			cc.RacePedal = Add<GUITexture>("RacePedal", gui);
			cc.BrakePedal = Add<GUITexture>("BrakePedal", gui);
			cc.handBrakeGui = Add<GUITexture>("handBrakeGui", gui);
			cc.Nos = Add<GUITexture>("Nos", gui);
			var canvas = Obj("Canvas");
			cc.Speed = Text("Speed", canvas);
			cc.Gear = Text("Gear", canvas);
			cc.showTime = Text("showTime", canvas);
			cc.Lap = Text("Lap", canvas);
			cc.TotalDrift = Text("TotalDrift", canvas);
			// currentDrift, passed and Failed start inactive, so they are printed only once a
			// script shows them.
			cc.currentDrift = Text("currentDrift", canvas, false);
			cc.targetTime = Text("targetTime", canvas);
			cc.bestLap = Text("bestLap", canvas);
			cc.lastLap = Text("lastLap", canvas);
			cc.passed = Text("passed", canvas, false);
			cc.Failed = Text("Failed", canvas, false);
			cc.campaures = Skin("campaures", 7);
			// Both prefabs stay out of the scene. Their Renderer and their play-on-awake
			// AudioSource act only on objects in the scene.
			cc.spark = Prefab("spark");
			cc.spark.AddComponent<Renderer>();
			cc.collisionSound = Prefab("collisionSound");
			cc.collisionSound.AddComponent<AudioSource>().playOnAwake = true;

			var finish = Obj("Finish");
			finish.tag = "Finish";
			finish.AddComponent<Collider>();
			// The finish sits 20 units along x, and the direction sign below sits 20 units back
			// along z.
			finish.transform.position = new Vector3(20, 0, 0);
			var follow = Obj("Camera").AddComponent<FollowTransform>();
			follow.targetTransform = car.transform;
			follow.faceForward = true;
			var music = Obj("GamePlayMusic");
			music.AddComponent<GamePlayMusic>().gameplayMusic = music.AddComponent<AudioSource>();
			Obj("AdCallScript").AddComponent<AdCallScript>();
			var sign = Obj("DirectionSign");
			sign.AddComponent<Collider>();
			sign.transform.position = new Vector3(0, 0, -20);
			var direction = sign.AddComponent<Direction>();
			direction.direction = Add<GUITexture>("DirectionImage");
			direction.directionGameobject = direction.direction.gameObject;
			// The sign's image starts hidden.
			direction.directionGameobject.SetActive(false);
			var arrow = Obj("Arrow").AddComponent<ArrowDirection>();
			// The arrow's targets are the finish first, then the sign.
			arrow.target = new[] { finish.transform, sign.transform };
			arrow.rotationSpeed = 2;

			var hud = Obj("GameGUI");
			// "Race" names add an opponent tagged Opponent, so "enter Finish Opponent" can send it
			// through the finish trigger.
			if (name.StartsWith("Race")) {
				var opponent = Obj("Opponent");
				opponent.tag = "Opponent";
				opponent.AddComponent<Collider>();
				var trigger = finish.AddComponent<FinishTrigger>();
				trigger.carScript = cc;
				var race = hud.AddComponent<GameGUI>();
				race.carScript = cc;
				race.FinishObj = trigger;
			} else if (name.StartsWith("Drift")) {
				var trigger = finish.AddComponent<FinishTrigge>();
				trigger.carScript = cc;
				var drift = hud.AddComponent<GameGUI2>();
				drift.carScript = cc;
				drift.FinishObj = trigger;
				// The number after "Drift": "Drift3" gives 3 and uses DriftScore, while "Drift10"
				// to "Drift12" use DriftScore1. Both are set up the same way.
				if (int.Parse(name.Substring(5)) < 10) {
					var score = skid[0].gameObject.AddComponent<DriftScore>();
					score.skiddingScriptObj = skid[0];
					score.carScript = cc;
					score.driftMul = 2;
				} else {
					var score = skid[0].gameObject.AddComponent<DriftScore1>();
					score.skiddingScriptObj = skid[0];
					score.carScript = cc;
					score.driftMul = 2;
				}
			} else {
				var trigger = finish.AddComponent<FinishTrigger1>();
				trigger.carScript = cc;
				var time = hud.AddComponent<GameGUI1>();
				time.carScript = cc;
				time.FinishObj = trigger;
			}
			if (name.StartsWith("Example_Track")) {
				var laps = Text("Laps", canvas);
				var gateText = Text("Checkpoint", canvas);
				// Four gates, Checkpoint0 to Checkpoint3, are given to the car in that order. Each
				// gate has a Renderer, so it is printed among the models, and all share the Laps
				// and Checkpoint texts. No position is set on them.
				car.AddComponent<CarCheckpoint>().checkPointArray = Enumerable.Range(0, 4).Select(i => {
					var gate = Obj("Checkpoint" + i);
					gate.AddComponent<Renderer>();
					gate.AddComponent<Collider>();
					var c = gate.AddComponent<checkpoints>();
					c.Lap = laps;
					c.Checkpoint = gateText;
					return gate.transform;
				}).ToArray();
			}
		}
	}
}
