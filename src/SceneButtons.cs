/*
 * Shows a grid of debug buttons, each of which loads the scene whose name matches its caption. The
 * buttons are laid out in three columns and four rows, and the last row holds only two of them.
 * Nothing is stored or prepared first; each button press loads its scene directly.
 */
using System;

[Serializable]
public class SceneButtons : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Button heights come from Screen.width, so every button keeps a 2:1 shape. On a 1920×1080
	/// screen each button is 192×96, with columns starting at x 192, 768 and 1344 and rows starting
	/// at y 108, 432, 756 and 972. The bottom row therefore reaches y 1068, just inside the screen.
	/// Immediate-mode GUI.Button returns true on the frame it is clicked, and LoadLevel then
	/// replaces the current scene.
	/// </summary>
	public virtual void OnGUI()
	{
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Race1"))
			UnityEngine.Application.LoadLevel("Race1");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.1f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Time1"))
			UnityEngine.Application.LoadLevel("Time1");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.7f, UnityEngine.Screen.height * 0.1f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Drift1"))
			UnityEngine.Application.LoadLevel("Drift1");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.4f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Race2"))
			UnityEngine.Application.LoadLevel("Race2");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.4f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Time2"))
			UnityEngine.Application.LoadLevel("Time2");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.7f, UnityEngine.Screen.height * 0.4f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Drift2"))
			UnityEngine.Application.LoadLevel("Drift2");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.7f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Race5"))
			UnityEngine.Application.LoadLevel("Race5");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.7f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Time5"))
			UnityEngine.Application.LoadLevel("Time5");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.7f, UnityEngine.Screen.height * 0.7f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Drift5"))
			UnityEngine.Application.LoadLevel("Drift5");
		// This last row places Race6 in the left column and Race3 in the middle column, leaving
		// the right column empty.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.9f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Race6"))
			UnityEngine.Application.LoadLevel("Race6");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.9f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.05f), "Race3"))
			UnityEngine.Application.LoadLevel("Race3");
	}
}
