using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	string resolution;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.G)) {
			Screen.SetResolution(640,1136,false);
			resolution = "" + Screen.width + "X" + Screen.height;
			// Superscale 2 writes the image at twice the screen size. The "number" counter keeps
			// file names apart.
			Application.CaptureScreenshot ("ScreenShot-" + resolution + "-" + PlayerPrefs.GetInt ("number", 0) + ".png" ,2); 

			PlayerPrefs.SetInt("number" , PlayerPrefs.GetInt("number" , 0) + 1);
			
		}
	}
	
	
	
}
