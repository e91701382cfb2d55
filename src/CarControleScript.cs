using UnityEngine;

[System.Serializable]
[AddComponentMenu ("RenvaRen/Scripts/Car Control Script")]
public class CarControleScript : MonoBehaviour {
	public Vector3 centerOfMass;		//Center of Mass of the vehicle
	public WheelCollider dataWheel;		//To access the propertise of WheelCollider componenet of the vehicle 
	public WheelCollider dataWheel2;	//To access the propertise of WheelCollider componenet of the vehicle
	public float lowestSteerAtSpeed = 50;
	public float lowSpeedSteerAngel=10;		//Setting the speed
	public float highSpeedSteerAngel=1;
	public float decellarationSpeed=30;		//Speed at which vehicle reduces the speed
	public float maxTorque;					//maximum torque possible on the car
	public float currentSpeed;				//Current speed of the vehicle.
	public float topSpeed=60;				//Maximum speed of the car
	public float maxReverseSpeed=20;		//Maximum speed of the car while revering the car
	public GameObject backLightObject;		//Object to hold the light game objects.
	public Material idleLightMaterial;
	public Material brakeLightMaterial;	//Material to change Idle, break and reverse lighr
	public Material reverseLightMaterial;
	public bool braked;						//Holds a flag, if the car is braking is true else it is false
	public float maxBrakeTorque=1000;		//Maximum value of break to the car
	[HideInInspector]
	public Texture2D speedOMeterDial;		//texture for setting the speedometer dial
	public Texture2D speedOMeterPointer;	//texture for setting the speedometer pointer
	public GUITexture RacePedal;			//Controlls of the Car
	public GUITexture BrakePedal;			//Controlls of the Car - Brake
	public GUITexture leftPedal = null;		//Controlls of the Car - left
	public GUITexture RightPedal = null;	//Controlls of the Car - right
	public GUITexture handBrakeGui;			//Controlls of the Car - hand Brake
	public GUITexture Nos;					//Controlls of the Car - nitrous oxide
	public Color AColor;					//Changing the color of the GUI texture 
	public GameObject spark=null;			//Spark effect while collison
	public GameObject collisionSound=null;	//Sound while collision
	public float[] GearRatio;				//Setting the gear ratio for gear shift
	public int CurrentGear;					//Getting the Current Gear of the car
	public int showCurrentGear;				//Displaying the current gear of the car
	public float MaxEngineRPM=1500;			//Maximum RPM of the car engine
	public float MinEngineRPM=500;			//Minimum RPM of the car engine
	private float EngineRPM;				//Holds the engine RPM
	public int sceneNumber=1;				//Current scene number
	public GameObject Speed;				//To display the speed of the car on canvas in game
	public GameObject Gear;					//To display the Gear of the car on canvas in game
	public GameObject showTime;				//To display the time of the game
	public GameObject Lap;					//To display the Lap of the game
	public GameObject TotalDrift;			//To show Total drift of the game
	public GameObject currentDrift;			//To display the Drift of currenly executed drift
	public GameObject targetTime;			//To display the target time of the race
	public GameObject bestLap;				//To display the best time of the race
	public GameObject lastLap;				//To display the last lap timr of the race
	public GameObject passed;				//To display the PASSED Label after completing the race in time
	public GameObject Failed;				//To display the Failed label after not completing the race in the specified time.
	public float time=0;					//Time to check
	public float Opponenttime=0;
	public float bestLapvar=900;			
	public float lastLapvar=0;
	public float targetTimevar=155;
	public int DriftVar=0;
	public int LapVar=0;
	public float TotalDriftScore;			//Variable to hold the total drift score after the completion of the final lap
	public float currentDriftScore;			//Variable to hold the total drift score after the completion of the current lap
	public Light leftBrake;					//Lights handle
	public Light rightBrake;
	public Light leftReverse;
	public Light rightReverse;
	public GUISkin campaures;				//Textures for GUI
	private bool pause=false;				//Pause the game
	private Texture pauseBox;				//texture for inside pause the game
	private bool adBool;					//to display the ad
	private Texture three;					//Texture for 3
	private Texture two;					//Texture for 2
	private Texture one;					//Texture for 1
	private Texture GO;						//Texture for Go
	private float RaceNow;					//To gather the time of the Go
	private Texture2D loading;				
	private Texture2D loadingbar;			
	private bool isloading;
	public bool visiblePause=true;			//Visiblity of pause
	private int controlScheme;				//Flag to check where the player wants pedals or joystick
	private float lowSpeedTorque;			//maxTorque as set in the Inspector, given back at low speed


	//Pedals to get disabled
	private GameObject leftPedalObject;			
	private GameObject rightPedalObject;			

	//Method called at starting of the game
	public virtual void Start () {
		// A pause sets the time scale to 0, so it is set back to 1 here in case the scene was
		// reloaded while paused.
		Time.timeScale = 1;		//setting the timescale to 1


		//setting the Flags acfter going fromsingle player menu
		if (PlayerPrefs.GetInt ("FromSingle") == 1) {
			// The harder tracks below override these values, so this order must be kept.
			targetTimevar = 180;
			topSpeed = 75;
			//setting the improved variables when the tracks are more onerous
			if(Application.loadedLevelName=="Time4" || Application.loadedLevelName=="Drift10") {
				targetTimevar = 90;
				topSpeed = 300;
			}

		}
		// The find by path returns null if the objects are renamed or moved, and SetActive below
		// would then throw.
		leftPedalObject= GameObject.Find("GUI/Left");
		rightPedalObject=GameObject.Find("GUI/Right");
		// 1 means the left and right pedals are hidden once and the flag is recorded; 0 means they
		// are shown; any other value leaves them as placed in the scene.
		controlScheme = PlayerPrefs.GetInt ("ControlB");
		//setting the pedals based on the player prefs taken from the settings scene
		if (controlScheme == 1) {
			if(PlayerPrefs.GetInt("LeftRight")==0){
				Debug.Log(1);
				leftPedalObject.SetActive(false);
				rightPedalObject.SetActive(false);
				PlayerPrefs.SetInt("LeftRight", 1);
				PlayerPrefs.Save();
			}
		} else if(controlScheme == 0){
			Debug.Log(0);
			leftPedalObject.SetActive(true);
			rightPedalObject.SetActive(true);
			PlayerPrefs.SetInt("LeftRight", 0);
			PlayerPrefs.Save();
		}
		loading = Resources.Load ("loading") as Texture2D;
		loadingbar = Resources.Load ("loadingbar") as Texture2D;
		isloading = false;
		three = Resources.Load ("3") as Texture;
		two = Resources.Load ("2") as Texture;
		one = Resources.Load ("1") as Texture;
		GO = Resources.Load ("go") as Texture;
		RaceNow = 0;
		// This runs after the branch above, so LeftRight always ends up as 0 whichever branch was
		// taken.
		PlayerPrefs.SetInt ("LeftRight", 0);
		PlayerPrefs.Save();
		pause = false;
		pauseBox = Resources.Load ("PausedBox") as Texture;
		lowSpeedTorque = maxTorque;	//keeping the max torque for low speeds
		MaxEngineRPM = 1500;	//setting the max rpm
		// The rigidbody centre of mass is replaced by the Inspector value, which is drawn as a
		// gizmo in OnDrawGizmos.
		rigidbody.centerOfMass = centerOfMass;	//setting the center of mass
		//setting the GUI disabled.
		RacePedal.transform.position = Vector3.zero;	
		RacePedal.transform.localScale = Vector3.zero;
		BrakePedal.transform.position = Vector3.zero;
		BrakePedal.transform.localScale = Vector3.zero;
		leftPedal.transform.position = Vector3.zero;
		leftPedal.transform.localScale = Vector3.zero;
		RightPedal.transform.position = Vector3.zero;
		RightPedal.transform.localScale = Vector3.zero;
		handBrakeGui.transform.position = Vector3.zero;
		handBrakeGui.transform.localScale = Vector3.zero;
		Nos.transform.position = Vector3.zero;
		Nos.transform.localScale = Vector3.zero;
	}
	//Method called 
	public virtual void FixedUpdate(){
		// The handbrake is read in FixedUpdate so that the braked flag follows the physics step.
		HandBrake ();
	}//FixedUpdate

	//Method called very frame to check the varoius functionalities.
	public virtual void Update () {
		CalculateSpeed ();
		MyGUI ();
		//setting the RPM based on the Ratio.
		EngineRPM =((dataWheel.rpm+dataWheel2.rpm)/2)*GearRatio[CurrentGear];
		ShiftGears ();
		EngineSound ();
		// RaceNow drives the 3-2-1-GO countdown in OnGUI. It stops advancing while the time scale
		// is 0.
		RaceNow = RaceNow + Time.deltaTime;
	}//Update

	//Method to set the pitch after acceleration
	public virtual void EngineSound(){
		// Pitch runs from 1 at 0 RPM up to a cap of 2. For example, 750 out of 1500 gives a pitch
		// of 1.5.
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;
		if (audio.pitch > 2)
			audio.pitch = 2;
	}//EngineSound

	//Method to set the GUI
	public virtual void MyGUI(){

		//setting the GUI as per the screen resolution
		RightPedal.pixelInset = new Rect ((Screen.width*0.15f), Screen.height*0.01f, 
		                                  Screen.width*0.1f, Screen.width*0.1f);

		// Sizes are taken from the screen width, so each pedal stays square at any aspect ratio.
		leftPedal.pixelInset = new Rect ((Screen.width *0.01f), (Screen.height*0.01f), 
		                                 (Screen.width*0.1f), (Screen.width*0.1f));
		
		BrakePedal.pixelInset = new Rect ((Screen.width*0.75f), Screen.height*0.01f, 
		                                  Screen.width*0.1f, Screen.width*0.1f);

		RacePedal.pixelInset = new Rect ((Screen.width*0.87f), Screen.height*0.01f, 
		                                 Screen.width*0.123f, Screen.width*0.223f);

		handBrakeGui.pixelInset = new Rect ((Screen.width*0.46f), Screen.height*0.01f, 
		                                  Screen.width*0.1f, Screen.width*0.1f);

	}//MyGUI

	//Method to calculate the speed
	public virtual void CalculateSpeed(){

		//setting the speed based on the RPM, radius or the wheel and perimeter of the wheel
		currentSpeed =((6*dataWheel.radius*dataWheel.rpm*60)/2000);

		//Rounding off the speed
		currentSpeed = Mathf.Round (currentSpeed);
		Debug.Log (currentSpeed);

		//setting the torque once getting the speeed
		if (currentSpeed >= 0 && currentSpeed <= 15) {
			maxTorque = lowSpeedTorque;
			MaxEngineRPM = 1500;
		}
		if (currentSpeed < 0) {
			maxTorque = 2000;
		}
		if (currentSpeed > 16) {
			maxTorque = 1800;
		}
		if (currentSpeed > 20) {
			maxTorque = 1000;
		}
		if (currentSpeed > 30) {
			maxTorque = 500;
			// Above 30 the shift threshold stays at 1500, above the 500 minimum, so a shift up
			// does not land at or below the point of shifting down.
			MaxEngineRPM = 1500;
		}
		if (currentSpeed > 40) {
			maxTorque = 200;
		}
		//Displaying the speed on the screen
		((UnityEngine.UI.Text)Speed.GetComponent(typeof(UnityEngine.UI.Text))).text = "Speed:"+Mathf.Abs(currentSpeed) + "km/h";

		//Displaying the Gear of the car
		((UnityEngine.UI.Text)Gear.GetComponent (typeof(UnityEngine.UI.Text))).text = "Gear: "+ showCurrentGear;
	}//CalculateSpeed

	//Method to handle the hand break
	public virtual void HandBrake(){
		if (Input.GetButton ("Jump")) {
			//setting the flag
			braked = true;
		} else {
			//stoping the hand break to the flag
			braked = false;
		}
	}//HandBrake


	//Calling the UI method to create the GUI
	public virtual void OnGUI(){

		//setting the timeline for the label 3, 2, 1 and GO!!!.
		if (RaceNow > 1 && RaceNow < 2) {
			GUI.DrawTexture(new Rect(Screen.width*0.425f,Screen.height*0.16f,Screen.width*0.1f,Screen.height*0.13f),three);
						}
		if (RaceNow > 2 && RaceNow < 3) {
			GUI.DrawTexture(new Rect(Screen.width*0.425f,Screen.height*0.16f,Screen.width*0.1f,Screen.height*0.13f),two);
						}
		if (RaceNow > 3 && RaceNow < 4) {
			GUI.DrawTexture(new Rect(Screen.width*0.425f,Screen.height*0.16f,Screen.width*0.1f,Screen.height*0.13f),one);
						}
		if (RaceNow > 4 && RaceNow < 5) {
			GUI.DrawTexture(new Rect(Screen.width*0.425f,Screen.height*0.16f,Screen.width*0.15f,Screen.height*0.15f),GO);
			// The gonow flag is written and saved on every GUI event during the GO second.
			PlayerPrefs.SetInt("gonow",1);
			PlayerPrefs.Save();
				}
		//Setting the button to pause/restart the game
		if (visiblePause) {
			// This restart button reloads the current scene. The flags are reset and saved first,
			// because they persist across the reload.
			if (GUI.Button (new Rect((Screen.width*0.91f), (Screen.height*0.02f), (Screen.width*0.08f), (Screen.height*0.1f)), "", campaures.customStyles [0])) {
				PlayerPrefs.SetInt ("LeftRight", 0);
				PlayerPrefs.SetInt("gonow",0);
				PlayerPrefs.Save();
				visiblePause = false;
				isloading = true;
				Application.LoadLevel (Application.loadedLevelName);
			}
			//Setting pause button
			if (GUI.Button (new Rect((Screen.width*0.005f), (Screen.height*0.25f), (Screen.width*0.08f), (Screen.height*0.1f)), "", campaures.customStyles [1])) {
				// A time scale of 0 freezes the physics, the deltaTime timers and RaceNow until
				// Resume sets it back to 1.
				Time.timeScale = 0;
				adBool = true;
				pause = true;
			}
		}
		if (pause) {
			//ad
			if (adBool) {
			  	// adBool makes sure the UnityAd flag is set only once per pause press.
			  	PlayerPrefs.SetInt("UnityAd", 1);
					adBool = false;
				}
			GUI.DrawTexture(new Rect((Screen.width*0.25f), (Screen.height*0.25f), (Screen.width*0.5f), (Screen.height*0.5f)),pauseBox);
			//Creating the Resume button
			if (GUI.Button (new Rect((Screen.width*0.395f), (Screen.height*0.37f), (Screen.width*0.22f), (Screen.height*0.09f)), "", campaures.customStyles[3])) {
					Time.timeScale = 1;
					pause = false;
			}
			//creating the Restart buttom
			if (GUI.Button (new Rect((Screen.width*0.395f), (Screen.height*0.48f), (Screen.width*0.22f), (Screen.height*0.09f)), "", campaures.customStyles[4])) {
				PlayerPrefs.SetInt ("LeftRight", 0);
				PlayerPrefs.SetInt("gonow",0);
				PlayerPrefs.Save();
				visiblePause = false;
				isloading = true;
				Application.LoadLevel(Application.loadedLevelName);
				// The time scale has to be restored, because the scene load happens after this
				// frame and the new scene's Start sets it again.
				Time.timeScale = 1;
			}
			//creating the Quit button
			if (GUI.Button (new Rect((Screen.width*0.395f), (Screen.height*0.595f), (Screen.width*0.22f), (Screen.height*0.09f)), "", campaures.customStyles[5])) {
				PlayerPrefs.SetInt("gonow",0);
				PlayerPrefs.Save();
				visiblePause = false;
				isloading = true;
				Application.LoadLevel("MainMenu");
					Time.timeScale = 1;
				}
			}

		//Creating the Loading screen
		if (isloading) {
			GUI.DrawTexture (new Rect(0, 0, Screen.width,Screen.height),loading);
			GUI.DrawTexture (new Rect(Screen.width*0.305f,Screen.height*0.58f,Screen.width*0.3908f,Screen.height*0.037f),loadingbar);
		}
		// A topSpeed of 0 would make this a division by zero.
		float SpeedFactor = currentSpeed / topSpeed;

		float Rotationfactor=0.0f;
		//crating the Speedometer
		if (currentSpeed >= 0) {
			Rotationfactor=Mathf.Lerp(0, 180, SpeedFactor);
		} else {
			Rotationfactor=Mathf.Lerp(0, 180, -SpeedFactor);
		
		}

	}//OnGUI

	//Method to check for collisions.
	public virtual void OnCollisionEnter(Collision other){
		//checking if any for the collision object and creating the spark when bumped and played a sound if it bumps with something.
		if(other.transform != this.transform && other.gameObject.tag != "Finish" && other.contacts.Length != 0){
			// One spark and one sound are spawned for each contact point, so a collision with many
			// contacts spawns many objects.
			for(int j=0 ; j<other.contacts.Length ; j++){
				Instantiate(spark,other.contacts[j].point,Quaternion.identity);
				GameObject soundFx=(GameObject)Instantiate(collisionSound,other.contacts[j].point,Quaternion.identity);
				// Each sound is parented to the car so that it moves with it.
				soundFx.transform.parent=this.transform;
			}
		}
	}//OnCollisonEnter

	//Method on the draw Gizmos
	public virtual void OnDrawGizmos(){
		Gizmos.color = Color.white;
		Gizmos.DrawWireSphere (transform.position + centerOfMass, 0.05f);
	}//OnDrawGizmos

	//Method to shift the gears
	public virtual void ShiftGears(){
		int AppropriateGear;
		// On an upshift, the first gear whose ratio times the wheel RPM is below the maximum is
		// chosen. If none qualifies, the gear stays the same.
		if (EngineRPM >= MaxEngineRPM) {
			AppropriateGear=CurrentGear;
			for(int i =0;i<GearRatio.Length;i++){
				if((dataWheel.rpm*GearRatio[i])< MaxEngineRPM){
					AppropriateGear=i;
					break;
				}
			}
			CurrentGear=AppropriateGear;
			showCurrentGear =CurrentGear;
			// The displayed gear is counted from 1, while the index starts at 0.
			showCurrentGear++;
		}
		if (EngineRPM <= MinEngineRPM) {
			AppropriateGear=CurrentGear;
			// On a downshift, the search runs from the highest gear down, taking the first one
			// above the minimum RPM.
			for(int j =GearRatio.Length-1;j>=0;j--){
				if((dataWheel.rpm*GearRatio[j])> MinEngineRPM){
					AppropriateGear=j;
					break;
				}
			}
			CurrentGear=AppropriateGear;
			showCurrentGear =CurrentGear;
			showCurrentGear++;
		}
	}//ShiftGears
}//CarControleScript
