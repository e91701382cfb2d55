/*
 * Draws an options screen entirely in OnGUI, laying every element out as a fraction of the screen
 * size so it scales with resolution. Two choice buttons write 0 or 1 to both "ControlB" and
 * "ButtonsCheck" in PlayerPrefs and save at once. Each frame, "ButtonsCheck" is read back to
 * decide which checkbox gets a check mark. A back button saves and loads the "MainMenu" scene.
 */
using UnityEngine;

public class optionsCode : MonoBehaviour {
	public Texture BAckground;
	public Texture optionBox;
	/// <summary>
	/// Styles are indexed 0 to 3 in OnGUI, so this skin needs at least four custom styles.
	/// </summary>
	public GUISkin controlbuttons;
	public Texture checkBox;
	public Texture check;
	
	public AudioSource buttonSound;
	public AudioSource turboSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), BAckground);
		
		
		if(GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.37f, Screen.height * 0.06f), string.Empty,controlbuttons.customStyles[0])){
			//Do nothing
		}
		GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f), optionBox);
		
		GUI.DrawTexture(new Rect(Screen.width * 0.65f, Screen.height * 0.415f, Screen.width * 0.06f, Screen.height * 0.08f), checkBox);
		GUI.DrawTexture(new Rect(Screen.width * 0.65f, Screen.height * 0.565f, Screen.width * 0.06f, Screen.height * 0.08f), checkBox);
		
		if(GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.4f, Screen.width * 0.25f, Screen.height * 0.1f), string.Empty,controlbuttons.customStyles[1])){
			turboSound.Play();
			PlayerPrefs.SetInt("ControlB",0);
			PlayerPrefs.SetInt("ButtonsCheck", 0);
			PlayerPrefs.Save();
		}
		if(GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.1f), string.Empty,controlbuttons.customStyles[2])){
			turboSound.Play();
			PlayerPrefs.SetInt("ControlB",1);
			PlayerPrefs.SetInt("ButtonsCheck", 1);
			PlayerPrefs.Save();
		}
		// GetInt returns 0 for a missing key, so the first box is checked until the second choice
		// has been saved; any value other than 0 or 1 shows no check.
		if(PlayerPrefs.GetInt("ButtonsCheck") == 0){
			// The check sits inside its checkbox: its centre is 0.663 + 0.0333/2 ≈ 0.680 of the
			// width, matching the box centre of 0.65 + 0.06/2 = 0.68.
			GUI.DrawTexture(new Rect(Screen.width * 0.663f, Screen.height * 0.4335f, Screen.width * 0.0333f, Screen.height * 0.045f), check);
		}if(PlayerPrefs.GetInt("ButtonsCheck") == 1){
			GUI.DrawTexture(new Rect(Screen.width * 0.663f, Screen.height * 0.5835f, Screen.width * 0.0333f, Screen.height * 0.045f), check);
		}
		// The preferences are saved again before leaving the scene.
		if(GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.89f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty,controlbuttons.customStyles[3])){
			PlayerPrefs.Save();
			buttonSound.Play();
			Application.LoadLevel("MainMenu");
		}
		
	}
	
}
