// Stand-in for the Unity engine (not rebuilt): the UI text and button, the button's listener, and
// UnityEngine.SceneManagement as a bare namespace (src/GameGUI.cs imports it and uses nothing
// from it).
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Button : Behaviour {
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}

namespace UnityEngine.Events {
	public delegate void UnityAction();

	public class UnityEvent {
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) {
			listeners.Add(call);
		}

		// A click calls the listeners.
		public void Invoke() {
			foreach (var call in listeners.ToArray())
				call();
		}
	}
}

namespace UnityEngine.SceneManagement {
}
