/*
 * Drives the race HUD and the end-of-race screens for one car. Each frame, Update advances the
 * car's lap clock and countdown through LapTime, then starts ShowGUI. ShowGUI copies the car's
 * timing values into its UI Text fields and, when an end condition holds, sets one of two flags,
 * brakes the wheels and freezes time. OnGUI reads those flags to draw a passed or failed panel
 * whose buttons restore time and load either the main menu or the current scene again. It also
 * draws a loading overlay after either button is pressed.
 */
using System;
using System.Collections;

[Serializable]
public class GameGUI2 : UnityEngine.MonoBehaviour
{
	public CarControleScript carScript;

	public FinishTrigge FinishObj;

	/// <summary>
	/// Set by ShowGUI when FinishObj reports the car arrived in time, and read by OnGUI to show the
	/// passed panel; nothing here clears it.
	/// </summary>
	private bool showButtons;

	/// <summary>
	/// Set by ShowGUI when the car is past lap 2 without arriving in time, and read by OnGUI to
	/// show the failed panel.
	/// </summary>
	private bool showButtonsF;

	private UnityEngine.Texture passedBox;

	private UnityEngine.Texture failedBox;

	private bool adBool;

	private bool loadLevel;

	private float time;

	private UnityEngine.Texture2D loading;

	private UnityEngine.Texture2D loadingbar;

	/// <summary>
	/// Once a panel button sets this, OnGUI draws the full-screen loading texture and bar on each
	/// of its later passes.
	/// </summary>
	private bool isloading;

	private UnityEngine.Texture2D laalpatti;

	public virtual void Start()
	{
		// Resources.Load with `as` leaves a field null if the asset is missing or of another type.
		loading = UnityEngine.Resources.Load("loading") as UnityEngine.Texture2D;
		loadingbar = UnityEngine.Resources.Load("loadingbar") as UnityEngine.Texture2D;
		isloading = false;
		passedBox = UnityEngine.Resources.Load("passing-box") as UnityEngine.Texture;
		failedBox = UnityEngine.Resources.Load("failed") as UnityEngine.Texture;
		laalpatti = UnityEngine.Resources.Load("LAalPatti") as UnityEngine.Texture2D;
	}

	public virtual void Update()
	{
		LapTime ();
		// Once ShowGUI sets timeScale to 0, this stops new runs from starting, and LapTime's
		// deltaTime is also 0.
		if (UnityEngine.Time.timeScale > 0)
			StartCoroutine(ShowGUI());
	}

	public virtual void LapTime()
	{
		// Scaled deltaTime is used here, so the elapsed time stops growing while the game is
		// frozen.
		carScript.time = carScript.time + UnityEngine.Time.deltaTime;
		if (carScript.targetTimevar >= 0)
			carScript.targetTimevar = carScript.targetTimevar - UnityEngine.Time.deltaTime;
		// A value that is already below 0.09 snaps to 0 in the same frame, so the countdown never
		// shows tiny or negative remainders. For example, 0.05 minus 0.016 gives 0.034, which then
		// becomes 0.
		if (carScript.targetTimevar < 0.09f)
			carScript.targetTimevar = 0;
	}

	/// <summary>
	/// Update starts a new run of this every frame that time runs. While an end condition holds,
	/// each frame therefore writes the unlock key again and starts another 2-second wait before
	/// freezing time.
	/// </summary>
	public virtual IEnumerator ShowGUI()
	{
		((UnityEngine.UI.Text)carScript.showTime.GetComponent(typeof(UnityEngine.UI.Text))).text = "Time: "+UnityEngine.Mathf.Abs(carScript.time);
		((UnityEngine.UI.Text)carScript.targetTime.GetComponent(typeof(UnityEngine.UI.Text))).text = "Timer: "+UnityEngine.Mathf.Abs(carScript.targetTimevar);
		// During the first lap, the best-time label shows fixed text instead of a measured value.
		if (carScript.LapVar<=1)
			((UnityEngine.UI.Text)carScript.bestLap.GetComponent(typeof(UnityEngine.UI.Text))).text = "BestTime:02:00 ";
		// FinishObj raises this flag, and clearing it below makes the update run once per raise
		// rather than every frame.
		if (FinishObj.bestTimeBool && carScript.LapVar>1)
		{
			// Keeps the smallest lap time seen so far.
			if (carScript.time < carScript.bestLapvar)
				carScript.bestLapvar = carScript.time;
			((UnityEngine.UI.Text)carScript.bestLap.GetComponent(typeof(UnityEngine.UI.Text))).text = "BestTime: "+UnityEngine.Mathf.Abs(carScript.bestLapvar);
			FinishObj.bestTimeBool = false;
		}
		if (FinishObj.lastTimeBool && carScript.LapVar>1)
		{
			// Copies the running time at the moment the flag is seen.
			carScript.lastLapvar = carScript.time;
			((UnityEngine.UI.Text)carScript.lastLap.GetComponent(typeof(UnityEngine.UI.Text))).text = "Last Lap: "+UnityEngine.Mathf.Abs(carScript.lastLapvar);
			FinishObj.lastTimeBool = false;
		}
		((UnityEngine.UI.Text)carScript.Lap.GetComponent(typeof(UnityEngine.UI.Text))).text = "Lap: "+carScript.LapVar+"/2";
		if (FinishObj.carReachedinTime)
		{
			showButtons = true;
			// GetInt returns 0 for a missing key, so this branch also runs when "FromSingle" was
			// never set.
			if (UnityEngine.PlayerPrefs.GetInt("FromSingle")==0)
			{
				int i = UnityEngine.Application.loadedLevel;
				i++;
				// Stores 1 under the next build index as a string. With loadedLevel 3, the key "3"
				// becomes 1.
				UnityEngine.PlayerPrefs.SetInt(i.ToString(), 1);
				UnityEngine.PlayerPrefs.Save();
			}
			carScript.dataWheel.brakeTorque = 8000;
			carScript.dataWheel2.brakeTorque = 8000;
			// WaitForSeconds counts scaled time, so the car brakes for two game seconds before
			// everything freezes.
			yield return new UnityEngine.WaitForSeconds(2);
			UnityEngine.Time.timeScale = 0;
		}
		else if (!FinishObj.carReachedinTime && carScript.LapVar > 2)
		{
			showButtonsF = true;
			carScript.dataWheel.brakeTorque = 8000;
			carScript.dataWheel2.brakeTorque = 8000;
			yield return new UnityEngine.WaitForSeconds(2);
			UnityEngine.Time.timeScale = 0;
		}
		((UnityEngine.UI.Text)carScript.TotalDrift.GetComponent(typeof(UnityEngine.UI.Text))).text = "Drift: "+UnityEngine.Mathf.Abs(carScript.TotalDriftScore);
	}

	public virtual void OnGUI()
	{
		if (showButtons)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.25f, UnityEngine.Screen.height * 0.25f, UnityEngine.Screen.width * 0.5f, UnityEngine.Screen.height * 0.5f), passedBox);
			// The right-hand button marks "GameOver" as 1 and returns to the main menu.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.52f, UnityEngine.Screen.height * 0.68f, UnityEngine.Screen.width * 0.22f, UnityEngine.Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[6]))
			{
				// timeScale is global and stays at 0 across scene loads unless it is reset here
				// first.
				UnityEngine.Time.timeScale = 1;
				adBool = true;
				if (adBool)
				{
					UnityEngine.PlayerPrefs.SetInt("GameOver", 1);
					adBool = false;
				}
				isloading = true;
				UnityEngine.PlayerPrefs.SetInt("gonow", 0);
				UnityEngine.PlayerPrefs.Save();
				carScript.visiblePause = false;
				UnityEngine.Application.LoadLevel("MainMenu");
			}
			// The left-hand button reloads the current scene by name.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.26f, UnityEngine.Screen.height * 0.68f, UnityEngine.Screen.width * 0.22f, UnityEngine.Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[4]))
			{
				UnityEngine.Time.timeScale = 1;
				isloading = true;
				UnityEngine.PlayerPrefs.SetInt("gonow", 0);
				UnityEngine.PlayerPrefs.Save();
				carScript.visiblePause = false;
				UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevelName);
			}
			// Draws a strip with three labels on it: the saved player name, the fixed text
			// "02:00", and the last lap time.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.43f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.03f), laalpatti);
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.43f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.1f), UnityEngine.PlayerPrefs.GetString("UserEnteredName"));
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.485f, UnityEngine.Screen.height * 0.43f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.1f), "02:00");
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.63f, UnityEngine.Screen.height * 0.43f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.1f), carScript.lastLapvar.ToString());
		}
		// Draws the same layout and buttons as the passed panel, but with the failed texture.
		if (showButtonsF)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.25f, UnityEngine.Screen.height * 0.25f, UnityEngine.Screen.width * 0.5f, UnityEngine.Screen.height * 0.5f), failedBox);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.52f, UnityEngine.Screen.height * 0.68f, UnityEngine.Screen.width * 0.22f, UnityEngine.Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[6]))
			{
				UnityEngine.Time.timeScale = 1;
				adBool = true;
				if (adBool)
				{
					UnityEngine.PlayerPrefs.SetInt("GameOver", 1);
					adBool = false;
				}
				isloading = true;
				UnityEngine.PlayerPrefs.SetInt("gonow", 0);
				UnityEngine.PlayerPrefs.Save();
				carScript.visiblePause = false;
				UnityEngine.Application.LoadLevel("MainMenu");
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.26f, UnityEngine.Screen.height * 0.68f, UnityEngine.Screen.width * 0.22f, UnityEngine.Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[4]))
			{
				UnityEngine.Time.timeScale = 1;
				isloading = true;
				UnityEngine.PlayerPrefs.SetInt("gonow", 0);
				UnityEngine.PlayerPrefs.Save();
				carScript.visiblePause = false;
				UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevelName);
			}
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.43f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.03f), laalpatti);
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.43f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.1f), UnityEngine.PlayerPrefs.GetString("UserEnteredName"));
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.485f, UnityEngine.Screen.height * 0.43f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.1f), "02:00");
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.63f, UnityEngine.Screen.height * 0.43f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.1f), carScript.lastLapvar.ToString());
		}
		if (isloading)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), loading);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.305f, UnityEngine.Screen.height * 0.58f, UnityEngine.Screen.width * 0.3908f, UnityEngine.Screen.height * 0.037f), loadingbar);
		}
	}
}
