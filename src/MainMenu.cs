/*
 * Draws the main menu with immediate-mode GUI each frame and sends its buttons to other scenes, a
 * music toggle, external pages and an exit prompt. Start settles the music setting from saved
 * preferences, Update sizes the name label and opens the exit prompt on Escape, and OnGUI draws
 * the menu, then the exit prompt, then the loading overlay, so later layers cover earlier ones.
 * The music state lives in musicON and is written to the saved Music value on every toggle.
 */
using UnityEngine;



public class MainMenu : MonoBehaviour
{
   

    private bool musicON = true;
	private Texture skidmark;
	private Texture bar;
	public GUISkin mainGUI;
	
	string userName;
	public GUIStyle nameStyle;
	public AudioSource buttonSound;

	public Texture rallyName;
	public Texture bg;
	private bool exit;
	public Texture exitBox;
	public GUISkin exitButtons;
	private bool isloading;
	public Texture loading;
	public Texture loadingbar;
	private float timer;
	void Start()
	{
		
		
		isloading=false;
		PlayerPrefs.SetInt("FromSingle",0);
		// Music 1 turns music on, but Music 0 turns it off only once VeryFirst has been set, so on
		// a first launch both read 0 and the default of on stays.
		if(PlayerPrefs.GetInt("Music") == 1)
        {
            musicON = true;
		}
		else if(PlayerPrefs.GetInt("Music") == 0 && PlayerPrefs.GetInt("VeryFirst") == 1)
        {
            musicON = false;
		}
		skidmark = Resources.Load("skidmarks")as Texture;
		bar = Resources.Load("bg")as Texture;
        // The values are saved right after being read, so the music choice is kept the next time
        // the menu opens.
        PlayerPrefs.SetInt("VeryFirst",1);
       PlayerPrefs.SetInt("Music",musicON ? 1 : 0);
        PlayerPrefs.Save();
	}

	void Update()
	{
		// Font size scales with the screen: 1920 by 1080 gives 3000 × 0.015 = 45.
		nameStyle.fontSize =  Mathf.RoundToInt((Screen.width + Screen.height)*(0.015f));

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			exit= true;
		}
	}

    void OnGUI()
	{
		
		GUI.DrawTexture(new Rect(0,Screen.height*0.0007f ,Screen.width,Screen.height*0.2f),skidmark);
		GUI.DrawTexture(new Rect(0,Screen.height*0.0007f ,Screen.width*0.3f,Screen.height*0.3f),rallyName);
		GUI.DrawTexture(new Rect(0,Screen.height*0.7f ,Screen.width,Screen.height*0.2f),bar);
		GUI.DrawTexture(new Rect(0,Screen.height*0.35f ,Screen.width*0.15f,Screen.height*0.14f),bar);
		GUI.DrawTexture(new Rect(0,Screen.height*0.53f ,Screen.width*0.15f,Screen.height*0.14f),bar);

		// The menu buttons do not respond while the exit prompt covers them.
		GUI.enabled = !exit;
		if (GUI.Button(new Rect(Screen.width*0.29f ,Screen.height*0.95f ,Screen.width*0.4f,Screen.height*0.05f),string.Empty,mainGUI.customStyles[0]))
		{       
				
		}
		
		// The name is read from saved preferences on every GUI call, so the label shows whatever
		// the name prompt stored.
		userName = PlayerPrefs.GetString("UserEnteredName");
		GUI.Label(new Rect(Screen.width*0.39f,Screen.height*0.9f,Screen.width*0.3f,Screen.height*0.1f),userName,nameStyle);
       if (GUI.Button(new Rect(Screen.width*0.025f ,Screen.height*0.36f ,Screen.width*0.1f,Screen.height*0.13f),string.Empty,mainGUI.customStyles[1]))
		{   
				buttonSound.Play();
              Application.LoadLevel("SelectionMenu");

		}
		if (GUI.Button(new Rect(Screen.width*0.025f ,Screen.height*0.545f ,Screen.width*0.1f,Screen.height*0.1f),string.Empty,mainGUI.customStyles[7]))
		{   
				// isloading is set only for the Garage button, so only this path shows the loading
				// overlay drawn last in OnGUI.
				isloading=true;
				buttonSound.Play();
              Application.LoadLevel("Garage");

		}
		if (GUI.Button(new Rect(Screen.width*0.15f ,Screen.height*0.74f ,Screen.width*0.09f,Screen.height*0.12f),string.Empty,mainGUI.customStyles[2]))
		{   
				buttonSound.Play();
              Application.LoadLevel("Options");

		}
        // AudioListener.volume follows musicON on every GUI pass, so the toggle mutes or restores
        // all audio at once; the two branches draw the on and off images at the same spot.
        if (musicON)
			{
				AudioListener.volume=1;
			if (GUI.Button(new Rect(Screen.width*0.35f ,Screen.height*0.74f ,Screen.width*0.09f,Screen.height*0.12f),string.Empty,mainGUI.customStyles[3]))
			{
					buttonSound.Play();
					musicON = !musicON;      
					PlayerPrefs.SetInt("Music",0);
					PlayerPrefs.Save();
			}	
			}
			if(!musicON)
			{
			AudioListener.volume=0;
				if (GUI.Button(new Rect(Screen.width*0.35f ,Screen.height*0.74f ,Screen.width*0.09f,Screen.height*0.12f),string.Empty,mainGUI.customStyles[6]))
				{			
							// No button sound is played here, since volume is 0 in this state.
							musicON = !musicON;
					        PlayerPrefs.SetInt("Music",1);
					        PlayerPrefs.Save();
				}	
			}
			
			// Opens an external page in the browser.
			if (GUI.Button(new Rect(Screen.width*0.55f ,Screen.height*0.74f ,Screen.width*0.09f,Screen.height*0.12f),string.Empty,mainGUI.customStyles[4]))
		{
					buttonSound.Play();
					Application.OpenURL("https://play.google.com/store/search?q=torririo&c=apps");
		}
		if (GUI.Button(new Rect(Screen.width*0.75f ,Screen.height*0.74f ,Screen.width*0.09f,Screen.height*0.12f),string.Empty,mainGUI.customStyles[5]))
		{
						buttonSound.Play();
			Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.velnerel.rally.racing");
			
			
		}
		// The prompt is drawn after the menu, so it covers it, and only its buttons can be clicked.
		GUI.enabled = true;
		if(exit)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bg);
			GUI.DrawTexture(new Rect(Screen.width*0.25f ,Screen.height*0.18f ,Screen.width*0.5f,Screen.height*0.5f),exitBox);
			// The right-hand button closes the prompt and the left-hand one quits the application.
			if(GUI.Button(new Rect(Screen.width*0.53f ,Screen.height*0.5f ,Screen.width*0.2f,Screen.height*0.06f),string.Empty, exitButtons.customStyles[2]))
            {
						exit= false;
            }
				if(GUI.Button(new Rect(Screen.width*0.27f ,Screen.height*0.5f ,Screen.width*0.2f,Screen.height*0.06f),string.Empty,exitButtons.customStyles[1]))
                  {
						Application.Quit();
						exit= false;
           			}	
		}
			if (isloading)
               {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loading);
                GUI.DrawTexture(new Rect(Screen.width*0.305f,Screen.height*0.58f,Screen.width*0.3908f,Screen.height*0.037f), loadingbar);
               }
	}
	

    /// <summary>
    /// Public method that opens an external page in the browser.
    /// </summary>
    public void DriftRally()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.velnerel.valet.parking.simulator");
    }

}
