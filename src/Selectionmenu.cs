/*
 * Builds a level-selection screen with Unity's immediate-mode GUI. Start reads 33 unlock flags
 * from PlayerPrefs into locker, and OnGUI redraws the whole screen on every GUI event from that
 * array and the page counter. Arrow buttons move page between 1 and 4, and each page lays out its
 * level buttons on a grid of screen fractions, so the layout scales with resolution. A slot whose
 * flag is 1 loads its scene when clicked, and a slot whose flag is 0 gets lockTex painted over it.
 * Starting a load sets isloading, and the loading overlay is then drawn last in that same pass.
 */
using UnityEngine;
using UnityEngine.UI;

public class Selectionmenu : MonoBehaviour {
	public Texture BAckground;
	public Texture2D lockTex;
	/// <summary>
	/// One flag per level slot, indexed 0 to 32 in the order the slots appear across the pages.
	/// OnGUI acts only on the values 1 and 0, so any other stored value leaves a slot that neither
	/// loads nor shows the lock texture.
	/// </summary>
	int[] locker; 

	//GUISkins
	public GUISkin SelectionGUI;

	//AudioSources
	public AudioSource buttonSound;
	public AudioSource turboSound;
	public AudioSource Sound;

	/// <summary>
	/// Full-screen image and bar strip drawn over everything once isloading is set.
	/// </summary>
	public Texture2D loading;
	public Texture2D loadingbar;
	/// <summary>
	/// Set just before a scene load so the overlay covers the screen. Nothing in this class clears
	/// it, so it goes back to false only when Start runs again.
	/// </summary>
	bool isloading;
	/// <summary>
	/// Current page of the selection grid, kept between 1 and 4 by the arrow buttons. OnGUI draws
	/// only the block whose number matches.
	/// </summary>
	int page = 1;
	/// <summary>
	/// PlayerPrefs key of the first flag. Start advances it once per slot, so slot a reads key a +
	/// 5: locker[0] comes from "5" and locker[32] from "37".
	/// </summary>
	int key = 5;

	// Use this for initialization
	void Start () 
		{
		isloading = false;
			// The menu sound starts once here, and nothing in this class stops it.
			Sound.Play();
		// The length of 33 has to cover locker[32], the highest index OnGUI reads; a shorter array
		// would throw when page 4 is drawn.
		locker = new int[33];
		for(int a =0;a<locker.Length;a++)
		{
			// GetInt without a default returns 0 for a key that was never saved, so any level with
			// no stored flag starts out locked.
			locker[a] = PlayerPrefs.GetInt(key.ToString());
			// key is not reset, so this loop only reads the intended keys on the first run of Start.
			key++;
			Debug.Log(locker[a]);
		}
			
		}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnGUI ()
	{
		// Drawn first so that every button, lock overlay and the loading screen that follow are
		// layered on top of it.
		GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height), BAckground);


		// Top-left strip drawn with custom style 33. Its click branch is empty, so it only shows
		// the style's graphics.
		if(GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.37f, Screen.height * 0.06f), string.Empty, SelectionGUI.customStyles[33]))
		{
		}

		
		// Back button: it plays the click sound and loads MainMenu without any lock check.
		if(GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.89f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty, SelectionGUI.customStyles[32]))
		{
			buttonSound.Play();
			isloading = true;
			// The rest of OnGUI still runs after this call returns, which is why the overlay for
			// the isloading flag set above is drawn further down.
			Application.LoadLevel("MainMenu");
			
		}

		
		// Left arrow. The turbo sound plays on every click, but page stops at 1, so a click on
		// page 1 changes nothing but the sound.
		if(GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.47f, Screen.width * 0.09f, Screen.height * 0.085f), string.Empty, SelectionGUI.customStyles[30]))
		{
			turboSound.Play();
			if(page>1)
			{
				page--;
			}
		}

		if(GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.47f, Screen.width * 0.09f, Screen.height * 0.085f), string.Empty, SelectionGUI.customStyles[31]))
		{
			turboSound.Play();
			// The upper bound of 4 matches the last page block below, so a new page also needs
			// this limit raised.
			if(page<4)
			{
				page++;
			}

		}

		// Page 1 grid has three columns at 15%, 38% and 61% of the width and rows at 15%, 40% and
		// 65% of the height, each cell 22% wide and 20% high. On a 1920x1080 screen the centre
		// cell sits at x 729.6, y 432 and measures 422.4 by 216. Slots here use locker and style
		// indices 0 to 8.
		if(page == 1)
		{
			// This first slot loads Race1 without consulting locker, so locker[0] is read in Start
			// but never decides anything in OnGUI.
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[0]))
			{
				buttonSound.Play();
				isloading = true;
				Application.LoadLevel("Race1");
			}

			
			// A locked button still receives clicks, because DrawTexture does not consume input.
			// The click sound plays, and only the flag check stops the load.
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[1]))
			{
				buttonSound.Play();
				// Only a flag of exactly 1 unlocks the slot, and the scene name must match a scene
				// in the build settings for LoadLevel to find it.
				if(locker[1] == 1){
					isloading = true;
					Application.LoadLevel("Time1");
				}
			}
			// Drawn after the button with the same Rect, so the lock sits exactly over it. A flag
			// of 1 skips this and leaves the styled button visible.
			if (locker[1] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[2]))
			{
				buttonSound.Play();
				if(locker[2] == 1){
					isloading = true;
					Application.LoadLevel("Drift1");
				}
			}
			if (locker[2] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[3]))
			{
				buttonSound.Play();
				if(locker[3] == 1){
					isloading = true;
					Application.LoadLevel("Race2");
				}
			}
			if (locker[3] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[4]))
			{
				buttonSound.Play();
				if(locker[4] == 1){
					isloading = true;
					Application.LoadLevel("Time2");
				}
			}
			if (locker[4] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[5]))
			{
				buttonSound.Play();
				if(locker[5] == 1){
					isloading = true;
					Application.LoadLevel("Drift2");
				}
			}
			if (locker[5] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[6]))
			{
				buttonSound.Play();
				if(locker[6] == 1){
					isloading = true;
					Application.LoadLevel("Race3");
				}
			}
			if (locker[6] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[7]))
			{
				buttonSound.Play();
				if(locker[7] == 1){
					isloading = true;
					Application.LoadLevel("Time3");
				}
			}
			if (locker[7] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[8]))
			{
				buttonSound.Play();
				if(locker[8] == 1){
					isloading = true;
					Application.LoadLevel("Drift3");
				}
			}
			if (locker[8] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
		}

		// Page 2 repeats the same grid with locker and style indices 9 to 17, keeping the Race,
		// Time, Drift order in each row.
		if(page == 2)
		{
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[9]))
			{
				buttonSound.Play();
				if(locker[9]== 1){
					isloading = true;
					Application.LoadLevel("Race4");
				}
			}
			if (locker[9] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[10]))
			{
				buttonSound.Play();
				if(locker[10] == 1){
					isloading = true;
					Application.LoadLevel("Time4");
				}
			}
			if (locker[10] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[11]))
			{
				buttonSound.Play();
				if(locker[11] == 1){
					isloading = true;
					Application.LoadLevel("Drift4");
				}
			}
			if (locker[11] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[12]))
			{
				buttonSound.Play();
				if(locker[12] == 1){
					isloading = true;
					Application.LoadLevel("Race5");
				}
			}
			if (locker[12] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[13]))
			{
				buttonSound.Play();
				if(locker[13] == 1){
					isloading = true;
					Application.LoadLevel("Time5");
				}
			}
			if (locker[13] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[14]))
			{
				buttonSound.Play();
				if(locker[14] == 1){
					isloading = true;
					Application.LoadLevel("Drift5");
				}
			}
			if (locker[14] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[15]))
			{
				buttonSound.Play();
				if(locker[15] == 1){
					isloading = true;
					Application.LoadLevel("Race6");
				}
			}
			if (locker[15] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[16]))
			{
				buttonSound.Play();
				if(locker[16] == 1){
					isloading = true;
					Application.LoadLevel("Time6");
				}
			}
			if (locker[16] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[17]))
			{
				buttonSound.Play();
				if(locker[17] == 1){
					isloading = true;
					Application.LoadLevel("Drift6");
				}
			}
			if (locker[17] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
		}

		// Page 3 uses indices 18 to 26 on the same grid and in the same row order.
		if(page == 3)
		{
			
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[18]))
			{
				buttonSound.Play();
				if(locker[18] == 1){
					isloading = true;
					Application.LoadLevel("Race7");
				}
			}
			if (locker[18] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.38f,  Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[19]))
			{
				buttonSound.Play();
				if(locker[19] == 1){
					isloading = true;
					Application.LoadLevel("Time7");
				}
			}
			if (locker[19] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[20]))
			{
				buttonSound.Play();
				if(locker[20] == 1){
					isloading = true;
					Application.LoadLevel("Drift7");
				}
			}
			if (locker[20] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[21]))
			{
				buttonSound.Play();
				if(locker[21] == 1){
					isloading = true;
					Application.LoadLevel("Race8");
				}
			}
			if (locker[21] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[22]))
			{
				buttonSound.Play();
				if(locker[22] == 1){
					isloading = true;
					Application.LoadLevel("Time8");
				}
			}
			if (locker[22] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[23]))
			{
				buttonSound.Play();
				if(locker[23] == 1){
					isloading = true;
					Application.LoadLevel("Drift8");
				}
			}
			if (locker[23] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[24]))
			{
				buttonSound.Play();
				if(locker[24] == 1){
					isloading = true;
					Application.LoadLevel("Race9");
				}
			}
			if (locker[24] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[25]))
			{
				buttonSound.Play();
				if(locker[25] == 1){
					isloading = true;
					Application.LoadLevel("Time9");
				}
			}
			if (locker[25] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[26]))
			{
				buttonSound.Play();
				if(locker[26] == 1){
					isloading = true;
					Application.LoadLevel("Drift9");
				}
			}
			if (locker[26] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.65f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}

			
		}


		// Page 4 fills only the top two rows, with six slots reading locker[27] to locker[32].
		if(page == 4)
		{
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[27]))
			{
				buttonSound.Play();
				if(locker[27] == 1){
					isloading = true;
					Application.LoadLevel("Drift10");
				}
			}
			if (locker[27] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[28]))
			{
				buttonSound.Play();
				if(locker[28] == 1){
					isloading = true;
					Application.LoadLevel("Drift11");
				}
			}
			if (locker[28] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[29]))
			{
				buttonSound.Play();
				if(locker[29] == 1){
					isloading = true;
					Application.LoadLevel("Drift12");
				}
			}
			if (locker[29] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.15f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			// From here on the style index and the flag index differ: style 35 pairs with
			// locker[30], 36 with locker[31] and 37 with locker[32]. Styles 30 to 33 are already
			// used by the arrows, the back button and the top strip.
			if(GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[35]))
			{
				buttonSound.Play();
				if(locker[30] == 1){
					isloading = true;
					Application.LoadLevel("Example_Track 2");
				}
			}
			if (locker[30] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[36]))
			{
				buttonSound.Play();
				if(locker[31] == 1){
					isloading = true;
					Application.LoadLevel("Example_Track 1");
				}
			}
			if (locker[31] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.38f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
			
			
			if(GUI.Button(new Rect(Screen.width * 0.61f,  Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f), string.Empty, SelectionGUI.customStyles[37]))
			{
				buttonSound.Play();
				if(locker[32] == 1){
					isloading = true;
					Application.LoadLevel("Example_Track");
				}
			}
			if (locker[32] == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.61f, Screen.height * 0.4f, Screen.width * 0.22f, Screen.height * 0.2f),lockTex);
			}
		}

		// Checked at the end of OnGUI so the overlay covers everything drawn before it in the same
		// pass. Because isloading stays true, any later GUI pass also keeps drawing it.
		if(isloading == true)
		{
			GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height), loading);
			// Bar rectangle in screen fractions: on 1920x1080 it starts at x 585.6, y 626.4 and
			// measures about 750.3 by 40. It is drawn at a fixed size and does not track load
			// progress.
			GUI.DrawTexture(new Rect(Screen.width*.305f,Screen.height*.58f, Screen.width*.3908f,Screen.height*.037f), loadingbar);
		}

	}
}
