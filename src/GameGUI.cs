/*
 * Two near-identical race HUD components. Each frame, Update advances the timers on carScript
 * through LapTime and then starts a ShowGUI coroutine. ShowGUI writes the time, timer, best lap,
 * last lap, lap count and drift into UI Text components, and on a win or a loss raises a flag,
 * brakes the wheels and freezes time two seconds later. OnGUI reads those flags to draw a passed
 * or failed panel with menu and retry buttons, then a loading overlay. GameGUI pairs with
 * FinishTrigger and adds an opponent timer and a saved best time; GameGUI1 pairs with
 * FinishTrigger1 and can skip the level unlock.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Boo.Lang;
using System;




/// <summary>
/// Reads FinishTrigger flags, and clears the best-time and last-time flags once it has handled
/// them, so each of those updates runs once per raise.
/// </summary>
[System.Serializable]
public class GameGUI : MonoBehaviour
{
    /// <summary>
    /// Holds the timers, the UI objects and the wheels; every method dereferences it, so it must be
    /// assigned before the first frame.
    /// </summary>
    public  CarControleScript carScript;
    public FinishTrigger FinishObj;
    /// <summary>
    /// Set by ShowGUI on a win. Nothing here sets it back to false, so the passed panel stays until
    /// another scene loads.
    /// </summary>
    bool showButtons;
    /// <summary>
    /// Once the countdown has run out, LapTime rewrites this every frame to the opposite of
    /// carReachedinTime. ShowGUI also sets it on a loss.
    /// </summary>
    bool showButtonsF;
    Texture passedBox;
    Texture failedBox;
    bool adBool;
    bool loadLevel;
    float time;
    Texture2D loading;
    Texture2D loadingbar;
    /// <summary>
    /// Set just before a scene load so that OnGUI draws the loading overlay on top.
    /// </summary>
    bool isloading;
    Texture2D laalpatti;
    

    public virtual void Start()
    {
        loading = Resources.Load("loading") as Texture2D;
        loadingbar = Resources.Load("loadingbar") as Texture2D;
        isloading = false;
        // Caching
        passedBox = Resources.Load("passing-box") as Texture;
        failedBox =Resources.Load("failed") as Texture;
        // A direct cast throws InvalidCastException if the loaded asset is not a Texture2D, while
        // the `as` loads above give null instead.
        laalpatti=(Texture2D)Resources.Load("LAalPatti");
    }

    public virtual void Update()
    {
        // Runs before ShowGUI so the text written this frame shows the timers already advanced by
        // this frame's delta.
        LapTime();
        // A new ShowGUI coroutine starts on every frame that time runs, not once. The text updates
        // run right away each frame, but the win/fail branches queue one more delayed freeze per
        // frame until time is stopped; while it is stopped none starts, as none could finish.
        if (Time.timeScale > 0)
            StartCoroutine(ShowGUI());
    }

    public virtual void LapTime()
    {
        // Time.deltaTime is scaled by timeScale, so all three counters stop once ShowGUI sets
        // timeScale to 0.
        carScript.time = carScript.time + Time.deltaTime;
        // The opponent clock runs only while LapVar is at most 1. For example, LapVar 1 gives 0 >=
        // 0, which is true, and LapVar 2 gives 0 >= 1, which is false.
        if(FinishObj.OpponentTimeBool&&(0 >= (carScript.LapVar - 1)))
        {
            carScript.Opponenttime = carScript.Opponenttime + Time.deltaTime;
        }
        // Decrements only while non-negative. For example, 0.10 with a delta of 0.02 becomes 0.08,
        // which the next check then snaps to 0.
        if (0 <= carScript.targetTimevar)
        {
            carScript.targetTimevar = carScript.targetTimevar - Time.deltaTime;
        }
        // Any remaining countdown below 0.09 seconds snaps to 0 and shows the failed panel, unless
        // the car already finished in time. This means an unset or zero targetTimevar shows the
        // panel on the first frame.
        if (0.09f > carScript.targetTimevar)
        {
            carScript.targetTimevar = 0;
            showButtonsF = !FinishObj.carReachedinTime;
        }

    }

    /// <summary>
    /// Everything before the first yield runs inside the StartCoroutine call itself, so the text
    /// updates take effect in the same frame.
    /// </summary>
    public virtual IEnumerator ShowGUI()
    {
        (carScript.showTime.GetComponent(typeof(Text))as Text).text="Time: "+Mathf.Abs(carScript.time);  
        (carScript.targetTime.GetComponent(typeof(Text))as Text).text="Timer: "+Mathf.Abs(carScript.targetTimevar);
        // Until a lap has been completed, the best-time label shows fixed text instead of a
        // measured value.
        if(1 >= carScript.LapVar)
            (carScript.bestLap.GetComponent(typeof(Text))as Text).text="BestTime:02:00 ";
        if(FinishObj.bestTimeBool&&(1  < carScript.LapVar))
        {
            // The new value is stored and saved under "BestTime" only when it beats bestLapvar.
            // The label below is rewritten either way.
            if(carScript.time < carScript.bestLapvar)
            {
                carScript.bestLapvar = carScript.time;
                PlayerPrefs.SetFloat("BestTime",carScript.time);
                PlayerPrefs.Save();
            }
            (carScript.bestLap.GetComponent(typeof(Text))as Text).text="BestTime: "+Mathf.Abs(carScript.bestLapvar);
            FinishObj.bestTimeBool = false;
        }
        if(FinishObj.lastTimeBool&&(1  < carScript.LapVar))
        {
            // Copies the running time counter as it stands on the frame the flag is seen.
            carScript.lastLapvar = carScript.time;
            (carScript.lastLap.GetComponent(typeof(Text))as Text).text="Last Lap: "+Mathf.Abs(carScript.lastLapvar);
            FinishObj.lastTimeBool = false;
        }
        (carScript.Lap.GetComponent(typeof(Text))as Text).text="Lap: "+carScript.LapVar+"/1";
        // A win needs both flags: finishing within the countdown and finishing ahead.
        if(FinishObj.carReachedinTime&&FinishObj.carReachedFirst)
        {
            showButtons = true;
            // Marks the next build index as reached by storing 1 under its number as a string. For
            // example, from build index 3 the key "4" is set.
            int level = Application.loadedLevel;
            level++;
            PlayerPrefs.SetInt(level.ToString(), 1);
            PlayerPrefs.Save();


            // Brakes both referenced wheels so the car stops during the two-second wait.
            carScript.dataWheel.brakeTorque = 8000;
            carScript.dataWheel2.brakeTorque = 8000;
            yield return new WaitForSeconds(2);
            // WaitForSeconds counts scaled time, so once one queued coroutine sets timeScale to 0,
            // the others stay suspended.
            Time.timeScale = 0;

        }
        else if((!FinishObj.carReachedinTime&&FinishObj.oppReachedFirst)||(!FinishObj.carReachedinTime&&(1  < carScript.LapVar)))
        {
            // A loss means the car did not finish in time, and either the opponent finished first
            // or LapVar has passed 1.
            showButtonsF = true;
            carScript.dataWheel.brakeTorque = 8000;
            carScript.dataWheel2.brakeTorque = 8000;
            // The drift line after this branch is written only when a coroutine resumes, which is
            // never if the first one has frozen time.
            yield return new WaitForSeconds(2);
            Time.timeScale = 0;
        }
        (carScript.TotalDrift.GetComponent(typeof(Text))as Text).text="Drift: "+Mathf.Abs(carScript.TotalDriftScore); 
    }


    /// <summary>
    /// Immediate-mode GUI. GUI.Button returns true on the event where it is clicked, and later
    /// draws cover earlier ones, so the failed panel sits over the passed one and the loading
    /// overlay over both.
    /// </summary>
    public virtual void OnGUI()
    {
        if(showButtons)
        {
            GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height*0.25f, Screen.width * 0.5f, Screen.height * 0.5f), passedBox);


            // The right button, with style 6, goes to the main menu.
            if(GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.68f, Screen.width * 0.22f, Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[6]))
            {
                // timeScale is global and keeps its value across scene loads, so it is restored to
                // 1 before any load. Otherwise the next scene would start frozen.
                Time.timeScale = 1;
                adBool = true;
                if(adBool)
                {
                    PlayerPrefs.SetInt("GameOver", 1);
                    adBool = false;
                }
                isloading = true;
                // "gonow" is reset to 0 and saved on every button path before the scene changes.
                PlayerPrefs.SetInt("gonow",0);
                PlayerPrefs.Save();
                carScript.visiblePause = false;
                Application.LoadLevel("MainMenu");
            }

            // The left button, with style 4, reloads the current scene by its name.
            if(GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.68f, Screen.width * 0.22f, Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[4]))
            {

                Time.timeScale = 1;
                isloading = true;
                PlayerPrefs.SetInt("gonow",0);
                PlayerPrefs.Save();
                carScript.visiblePause = false;
                Application.LoadLevel(Application.loadedLevelName);

            }

            // Result row: a strip texture, the saved player name, fixed "02:00" text and the
            // unformatted last-lap value, all starting at 43% of the screen height.
            GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.03f),laalpatti);
            GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),PlayerPrefs.GetString("UserEnteredName"));
            GUI.Label(new Rect(Screen.width*0.485f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),"02:00");
            GUI.Label(new Rect(Screen.width*0.63f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),carScript.lastLapvar.ToString());
        }




        // Same layout and buttons as the passed panel, with the failed texture. If both flags are
        // set, both panels and their buttons are active in the same pass.
        if(showButtonsF)
        {
            GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height*0.25f, Screen.width * 0.5f, Screen.height * 0.5f), failedBox);



            if(GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.68f, Screen.width * 0.22f, Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[6]))
            {
                Time.timeScale = 1;
                adBool = true;
                if(adBool)
                {
                    PlayerPrefs.SetInt("GameOver", 1);
                    adBool = false;
                }
                isloading = true;
                PlayerPrefs.SetInt("gonow",0);
                PlayerPrefs.Save();
                carScript.visiblePause = false;
                Application.LoadLevel("MainMenu");
            }

            if(GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.68f, Screen.width * 0.22f, Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[4]))
            {
                Time.timeScale = 1;
                isloading = true;
                PlayerPrefs.SetInt("gonow",0);
                PlayerPrefs.Save();
                carScript.visiblePause = false;
                Application.LoadLevel(Application.loadedLevelName);


            }
            GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.03f),laalpatti);
            GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),PlayerPrefs.GetString("UserEnteredName"));
            GUI.Label(new Rect(Screen.width*0.485f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),"02:00");
            GUI.Label(new Rect(Screen.width*0.63f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),carScript.lastLapvar.ToString());

        }

        // Full-screen loading texture with a bar drawn over it. Only the buttons set this flag.
        if(isloading)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loading);
            GUI.DrawTexture(new Rect(Screen.width*0.305f, Screen.height*0.58f, Screen.width * 0.3908f, Screen.height * 0.037f), loadingbar);
        }
    }

   

    
}



/// <summary>
/// Same flow as GameGUI, but with FinishTrigger1, no opponent timer and no saved best time. Its
/// panels write "UnityAd" instead of "GameOver", and the level unlock depends on "FromSingle".
/// </summary>
[System.Serializable]
public class GameGUI1 : MonoBehaviour
{
    public CarControleScript carScript;
    /// <summary>
    /// Only bestTimeBool, lastTimeBool and carReachedinTime are read from this object.
    /// </summary>
    public FinishTrigger1 FinishObj;
    bool showButtons;
    bool showButtonsF;
    Texture passedBox;
    Texture failedBox;
    bool adBool;
    bool loadLevel;
    float time;
    Texture2D loading;
    Texture2D loadingbar;
    bool isloading;
    Texture2D laalpatti;

    public virtual void Start()
    {
        loading = Resources.Load("loading") as Texture2D;
        loadingbar = Resources.Load("loadingbar") as Texture2D;
        isloading = false;
        // Caching
        passedBox = Resources.Load("passing-box") as Texture;
        failedBox =Resources.Load("failed") as Texture;
        laalpatti=(Texture2D)Resources.Load("LAalPatti");
    }

    public virtual void Update()
    {
        LapTime();
        // As in GameGUI, a coroutine is started on every frame while time runs, and each win or
        // loss frame queues another delayed freeze.
        if (Time.timeScale > 0)
            StartCoroutine(ShowGUI());
    }

    /// <summary>
    /// Unlike GameGUI, the countdown reaching 0 only clamps the value. It never raises the failed
    /// panel, which appears only through ShowGUI.
    /// </summary>
    public virtual void LapTime()
    {
        carScript.time = carScript.time + Time.deltaTime;
        if(0 <= carScript.targetTimevar)
        {
            carScript.targetTimevar = carScript.targetTimevar - Time.deltaTime;
        }
        // Values below 0.09 snap to 0, including a countdown that starts unset or at 0, so the
        // timer text shows 0 from the first frame.
        if(0.09f > carScript.targetTimevar)
        {
            carScript.targetTimevar = 0;
        }

    }

    public virtual IEnumerator ShowGUI()
    {
        (carScript.showTime.GetComponent(typeof(Text))as Text).text="Time: "+Mathf.Abs(carScript.time);  
        (carScript.targetTime.GetComponent(typeof(Text))as Text).text="Timer: "+Mathf.Abs(carScript.targetTimevar);
        if(1 >= carScript.LapVar)
            (carScript.bestLap.GetComponent(typeof(Text))as Text).text="BestTime:02:00 ";
        if(FinishObj.bestTimeBool&&(1  < carScript.LapVar))
        {
            // The new best is kept only in memory for this run and is not written to PlayerPrefs
            // here.
            if(carScript.time < carScript.bestLapvar)
                carScript.bestLapvar = carScript.time;
            (carScript.bestLap.GetComponent(typeof(Text))as Text).text="BestTime: "+Mathf.Abs(carScript.bestLapvar);
            FinishObj.bestTimeBool = false;
        }
        if(FinishObj.lastTimeBool&&(1  < carScript.LapVar))
        {
            carScript.lastLapvar = carScript.time;
            (carScript.lastLap.GetComponent(typeof(Text))as Text).text="Last Lap: "+Mathf.Abs(carScript.lastLapvar);
            FinishObj.lastTimeBool = false;
        }
        (carScript.Lap.GetComponent(typeof(Text))as Text).text="Lap: "+carScript.LapVar+"/1";
        // Finishing within the countdown is enough for a win here. No finishing-order flag is
        // checked.
        if(FinishObj.carReachedinTime)
        {
            showButtons = true;
            // GetInt returns 0 for a missing key, so the next level is unlocked unless
            // "FromSingle" was saved as non-zero.
            if(0 == PlayerPrefs.GetInt("FromSingle"))
            {
                int level = Application.loadedLevel;
                level++;
                PlayerPrefs.SetInt(level.ToString(), 1);
                PlayerPrefs.Save();
            }

            // Brakes both referenced wheels during the two-second wait that comes before the
            // freeze.
            carScript.dataWheel.brakeTorque = 8000;
            carScript.dataWheel2.brakeTorque = 8000;
            yield return new WaitForSeconds(2);
            Time.timeScale = 0;

        }
        else if(!FinishObj.carReachedinTime&&(1  < carScript.LapVar))
        {
            // A loss needs both conditions: the car missed the countdown and LapVar has passed 1.
            showButtonsF = true;
            carScript.dataWheel.brakeTorque = 8000;
            carScript.dataWheel2.brakeTorque = 8000;
            yield return new WaitForSeconds(2);
            Time.timeScale = 0;
        }

        (carScript.TotalDrift.GetComponent(typeof(Text))as Text).text="Drift: "+Mathf.Abs(carScript.TotalDriftScore); 
    }



    public virtual void OnGUI()
    {
        if(showButtons)
        {
            GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height*0.25f, Screen.width * 0.5f, Screen.height * 0.5f), passedBox);
             
          
            if(GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.68f, Screen.width * 0.22f, Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[6]))
            {
                Time.timeScale = 1;
                adBool = true;
                if(adBool)
                {
                    // This class sets "UnityAd" where GameGUI sets "GameOver". Both paths then
                    // reset "gonow" and save.
                    PlayerPrefs.SetInt("UnityAd", 1);
                    adBool = false;
                }

                isloading = true;
                PlayerPrefs.SetInt("gonow",0);
                PlayerPrefs.Save();
                carScript.visiblePause = false;
                Application.LoadLevel("MainMenu");
            }

            // Restores timeScale, shows the overlay and reloads the current scene by name.
            if(GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.68f, Screen.width * 0.22f, Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[4]))
            {
                Time.timeScale = 1;
                isloading = true;
                PlayerPrefs.SetInt("gonow",0);
                PlayerPrefs.Save();
                carScript.visiblePause = false;
                Application.LoadLevel(Application.loadedLevelName);


            }
             
            // The same result row as the passed panel: strip, player name, fixed "02:00" text and
            // the raw last-lap value.
            GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.03f),laalpatti);
            GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),PlayerPrefs.GetString("UserEnteredName"));
            GUI.Label(new Rect(Screen.width*0.485f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),"02:00");
            GUI.Label(new Rect(Screen.width*0.63f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),carScript.lastLapvar.ToString());
        }




        if(showButtonsF)
        {
            GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height*0.25f, Screen.width * 0.5f, Screen.height * 0.5f), failedBox);
            

            
            // Same menu button as on the passed panel, including the "UnityAd" write.
            if(GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.68f, Screen.width * 0.22f, Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[6]))
            {
                Time.timeScale = 1;
                adBool = true;
                if(adBool)
                {
                    PlayerPrefs.SetInt("UnityAd", 1);
                    adBool = false;
                }
                isloading = true;
                PlayerPrefs.SetInt("gonow",0);
                PlayerPrefs.Save();
                carScript.visiblePause = false;
                Application.LoadLevel("MainMenu");
            }

            if(GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.68f, Screen.width * 0.22f, Screen.height * 0.06f), string.Empty, carScript.campaures.customStyles[4]))
            {
                Time.timeScale = 1;
                isloading = true;
                PlayerPrefs.SetInt("gonow",0);
                PlayerPrefs.Save();
                carScript.visiblePause = false;
                Application.LoadLevel(Application.loadedLevelName);


            }

            GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.03f),laalpatti);
            GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),PlayerPrefs.GetString("UserEnteredName"));
            GUI.Label(new Rect(Screen.width*0.485f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),"02:00");
            GUI.Label(new Rect(Screen.width*0.63f, Screen.height*0.43f, Screen.width * 0.4f, Screen.height * 0.1f),carScript.lastLapvar.ToString());

        }

        // Drawn last so the loading texture and bar cover both panels once a button has started a
        // load.
        if(isloading)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loading);
            GUI.DrawTexture(new Rect(Screen.width*0.305f, Screen.height*0.58f, Screen.width * 0.3908f, Screen.height * 0.037f), loadingbar);
        }
    }

   
}
