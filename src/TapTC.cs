/*
 * Shows a splash screen that blinks a prompt until the player gives any input, then loads the
 * "GetName" scene. Start resets the "gonow" preference and hides both GUI textures by zeroing
 * their scale. Each frame, Update sizes the textures to the screen, toggles the prompt object on a
 * half-second timer, and counts touches and left clicks in fingerCount. OnGUI draws the loading
 * textures once isloading is set.
 */
using UnityEngine;

public class TapTC : MonoBehaviour {

	public GUITexture BackGroundtex;
	public GUITexture tap;
	public GameObject tapObj;

	float timer;
	float timer2;
	bool tapShown;
	int fingerCount = 0;
	public Texture2D loading;
	public Texture2D loadingbar;
	public Texture gamename;
	bool isloading;
	//sound
	public AudioSource sound;
	

	void Start(){
		PlayerPrefs.SetInt("gonow",0);
		PlayerPrefs.Save();
		tapShown = true;
		isloading = false;
		
		BackGroundtex.transform.position = Vector3.zero;
		BackGroundtex.transform.localScale = Vector3.zero;
		
		tap.transform.localScale = Vector3.zero;
		

	}
	
	// Update is called once per frame
	void Update () {
		
		BackGroundtex.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		tap.pixelInset = new Rect(Screen.width * 0.37f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.05f);
		
		timer += Time.deltaTime;
		
		// Each time more than 0.5 s has built up, the prompt object is switched to the opposite
		// state and the timer restarts, so it shows for about half a second, then hides for about
		// half a second.
		if(timer > 0.5f) {
			if(tapShown) {
				tapObj.SetActive(false);
				tapShown = false;
				timer = 0;
			}
			else if(!tapShown) {
				tapObj.SetActive(true);
				tapShown = true;
				timer = 0;
			}
			
			
		}
		
		// Only touches still in progress count, and the sound plays once for each one.
		foreach(Touch touch in Input.touches){
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled){
			
				sound.Play();
				fingerCount ++;
				isloading = true;
			}
		}
		
		if(Input.GetMouseButtonDown(0)){
			fingerCount ++;
			isloading = true;
		}
		// The scene load is requested in the same frame as the input that set isloading.
		if(fingerCount > 0){
			//Load Next Scene
			Application.LoadLevel("GetName");
		}
	}
	
	void OnGUI(){
		if(isloading){
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), loading);
			GUI.DrawTexture(new Rect(Screen.width * 0.305f, Screen.height * 0.58f, Screen.width * 0.3908f,Screen.height * 0.037f) , loadingbar);
		}
	}
}
