// Stand-in for the Unity engine (not rebuilt): immediate-mode GUI, textures and resources. There is
// no renderer: each GUI call of the OnGUI pass is recorded for the host to print.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class GUIStyle {
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	// One call of an OnGUI pass: Button, DrawTexture or Label, with its rect.
	public class GuiCall {
		public string kind, text, style;
		public Rect rect;

		public override string ToString() {
			return kind + " " + (style ?? (text == null ? "null" : "\"" + text + "\"")) + " " + rect;
		}
	}

	public static class GUI {
		internal static readonly List<GuiCall> calls = new List<GuiCall>();
		public static bool enabled = true;

		// True when this frame's click lies in the rect; the first enabled button drawn that holds it
		// takes it.
		public static bool Button(Rect position, string text, GUIStyle style) {
			calls.Add(new GuiCall { kind = "Button", text = text, style = style == null ? null : style.name, rect = position });
			if (!enabled || Engine.click == null || !position.Contains(Engine.click.Value))
				return false;
			Engine.click = null;
			return true;
		}

		public static bool Button(Rect position, string text) {
			return Button(position, text, null);
		}

		public static void DrawTexture(Rect position, Texture image) {
			calls.Add(new GuiCall { kind = "DrawTexture", style = image == null ? "null" : image.name, rect = position });
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			calls.Add(new GuiCall { kind = "Label", text = text, rect = position });
		}

		public static void Label(Rect position, string text) {
			Label(position, text, null);
		}
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
	}

	public static class Resources {
		// The texture named name when Resources/name.png ships beside the program, else null.
		public static Object Load(string path) {
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Texture2D { name = path };
		}
	}
}
