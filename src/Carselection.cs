/*
 * Car selection screen where an index from 1 to 6 picks which of six car objects is shown and
 * arrow buttons move it. Cars 2 to 6 stay locked until a matching PlayerPrefs key is nonzero.
 * Update shows the chosen car and cycles a light's colour. OnGUI draws the arrows, the lock
 * overlay, a back button to MainMenu and, when the car is unlocked, a start button that loads that
 * car's scene. The two methods share value, and OnGUI sets go before drawing the start button in
 * the same pass.
 */
using UnityEngine;


public class Carselection : MonoBehaviour {
	public GUISkin carGUI;
	public GUISkin leftright;
	public GUIStyle	carLabel;
	
	
	public Texture	locktex;
	public Texture rallyname;
	
	
	public GameObject	boca;
	public GameObject	bullet;
	public GameObject	Forcez;
	public GameObject	hound;
	public GameObject	rhino;
	public GameObject	skyline;
	
	public AudioSource	music;
	
	public Texture loading;
	public Texture loadingbar;
	
	/// <summary>
	/// Selected car, kept within 1..6 by the arrow handlers; Start sets it to 1.
	/// </summary>
	private int value;
	/// <summary>
	/// 1 when the selected car may be started and 0 when it is locked; recomputed on every OnGUI
	/// pass.
	/// </summary>
	private int go;
	
	private bool isloading;
	public Light light1;
	float timer ;
	void Start()
	{
		isloading = false;
		value = 1;
		go =1;
		music.Play();
		
	
	}
	void Update()
	{
		
		
		
		// The checks run in rising order, so the last true one wins: at timer 2.5 the light is set
		// red and then yellow. Past 5 it turns white and timer resets to 0. Nothing matches again
		// until timer passes 1, so white holds for about a second before red.
		timer += Time.deltaTime;
		
		if (timer > 1)
		{
			light1.color = Color.red;
		}
		
		if (timer > 2)
		{
			light1.color = Color.yellow;
		}
		
		if (timer > 3)
		{
			light1.color = Color.magenta;
		}
		
		if (timer > 4)
		{
			light1.color = Color.green;
		}
		
		
		if (timer > 5)
		{
			light1.color = Color.white;
			timer = 0;
		}
		
		
		// Font size scales with the screen: 1920 + 1080 = 3000, and 3000 times 0.04 gives 120.
		carLabel.fontSize = Mathf.RoundToInt((Screen.width + Screen.height) * 0.04f);
		// Each branch activates one car object and deactivates the other five, so only the
		// selected car is visible.
		if (value == 1)
			
		{
			boca.SetActive(true);
			bullet.SetActive(false);
			Forcez.SetActive(false);
			hound.SetActive(false);
			rhino.SetActive(false);
			skyline.SetActive(false);
			
		}
		
		if (value == 2)
		{
			boca.SetActive(false);
			bullet.SetActive(true);
			Forcez.SetActive(false);
			hound.SetActive(false);
			rhino.SetActive(false);
			skyline.SetActive(false);
		}
		if (value == 3)
		{
			boca.SetActive(false);
			bullet.SetActive(false);
			Forcez.SetActive(true);
			hound.SetActive(false);
			rhino.SetActive(false);
			skyline.SetActive(false);
		}
		if (value == 4)
		{
			boca.SetActive(false);
			bullet.SetActive(false);
			Forcez.SetActive(false);
			hound.SetActive(true);
			rhino.SetActive(false);
			skyline.SetActive(false);
		}
		if (value == 5)
		{
			boca.SetActive(false);
			bullet.SetActive(false);
			Forcez.SetActive(false);
			hound.SetActive(false);
			rhino.SetActive(true);
			skyline.SetActive(false);
		}
		if (value == 6)
		{
			boca.SetActive(false);
			bullet.SetActive(false);
			Forcez.SetActive(false);
			hound.SetActive(false);
			rhino.SetActive(false);
			skyline.SetActive(true);
		}
	}
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, Screen.height * 0.0007f,Screen.width*0.200f, Screen.height * 0.2f),rallyname );
		if (value != 1)
		{
			// carGUI must hold at least 35 custom styles, since indices 30, 31, 32 and 34 are
			// read. The left arrow is hidden at value 1, and the clamp below enforces the lower
			// bound as well.
			if(GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.45f, Screen.width * 0.10f, Screen.height * 0.10f), string.Empty, carGUI.customStyles[30]))
			{
				value--;
				if (value < 1)
				{
					value = 1;
				}
			}
		}
		if (value != 6)
		{
			if(GUI.Button (new Rect (Screen.width * 0.89f, Screen.height * 0.45f, Screen.width * 0.10f, Screen.height * 0.10f), string.Empty, carGUI.customStyles[31]))
				
			{
				value++;
				if (value > 6)
				{
					value = 6;
				}
			}
		}
		
		
		if (value == 1)
		{
			go = 1;
		}
		if (value == 2)
		{
			// GetInt returns 0 for a missing key, so each locked car stays locked until its key
			// holds a nonzero value. Setting go to 0 hides the start button drawn below.
			if (PlayerPrefs.GetInt("9") == 0)
			{
				GUI.DrawTexture(new Rect (Screen.width * 0.400f, Screen.height * 0.45f, Screen.width * 0.170f, Screen.height * 0.22f), locktex);
				GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.07f, Screen.width, Screen.height), "Clear Level#4 in Challenge Mode", carLabel);
				go = 0;
			}
			else
			{
				go = 1;
			}
		}
		if (value == 3)
		{
			if (PlayerPrefs.GetInt("15") == 0)
			{
				GUI.DrawTexture(new Rect (Screen.width * 0.400f, Screen.height * 0.45f, Screen.width * 0.170f, Screen.height * 0.22f), locktex);
				GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.07f, Screen.width, Screen.height), "Clear Level#10 in Challenge Mode", carLabel);
				go = 0;
			}
			else
			{
				go = 1;
			}
		}
		if (value == 4)
		{
			if (PlayerPrefs.GetInt("18") == 0)
			{
				GUI.DrawTexture(new Rect (Screen.width * 0.400f, Screen.height * 0.45f, Screen.width * 0.170f, Screen.height * 0.22f), locktex);
				GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.07f, Screen.width, Screen.height), "Clear Level#13 in Challenge Mode", carLabel);
				go = 0;
			}
			else
			{
				go = 1;
			}
		}
		if (value == 5)
		{
			if (PlayerPrefs.GetInt("30") == 0)
			{
				GUI.DrawTexture(new Rect (Screen.width * 0.400f, Screen.height * 0.45f, Screen.width * 0.170f, Screen.height * 0.22f), locktex);
				GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.07f, Screen.width, Screen.height), "Clear Level#25 in Challenge Mode", carLabel);
				go = 0;
			}
			else
			{
				go = 1;
			}
		}
		
		if (value == 6)
		{
			if (PlayerPrefs.GetInt("32") == 0)
			{
				GUI.DrawTexture(new Rect (Screen.width * 0.400f, Screen.height * 0.45f, Screen.width * 0.170f, Screen.height * 0.22f), locktex);
				GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.07f, Screen.width, Screen.height), "Clear Level#27 in Challenge Mode", carLabel);
				go = 0;
			}
			else
			{
				go = 1;
			}
		}
		
		// isloading is set before the load, so the overlay at the end of this same OnGUI pass
		// covers the screen.
		if(GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.86f, Screen.width * 0.18f, Screen.height * 0.09f), string.Empty, carGUI.customStyles[32]))
		{
			isloading = true;
			Application.LoadLevel("MainMenu");
			
		}
		
		if (go == 1)
		{
			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.86f, Screen.width * 0.18f, Screen.height * 0.09f), string.Empty, carGUI.customStyles[34]))
				
			{
				
				if (go == 1)
				{
				
					// Scene per car: 1 loads Time1, 2 loads Time2, 3 loads Time4, 4 loads Time5, 5
					// loads Time9 and 6 loads Drift10. FromSingle is written as 1 before any of
					// them load.
					PlayerPrefs.SetInt("FromSingle", 1);
					if (value == 1)
					{
						isloading = true;
						Application.LoadLevel("Time1");
						
					}
					
					if (value == 2)
					{
						isloading = true;
						Application.LoadLevel("Time2");
						
					}
					if (value == 3)
					{
						isloading = true;
						Application.LoadLevel("Time4");
						
					}
					if (value == 4)
					{
						isloading = true;
						Application.LoadLevel("Time5");
						
					}
					if (value == 5)
					{
						isloading = true;
						Application.LoadLevel("Time9");
						
					}
					if (value == 6)
					{
						isloading = true;
						Application.LoadLevel("Drift10");
						
					}
				}
				
			}
		}
		if (isloading)
		{
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), loading);
			GUI.DrawTexture(new Rect (Screen.width*0.305f, Screen.height*0.58f, Screen.width*0.3908f, Screen.height*0.037f),loadingbar);
		}
	}
}
