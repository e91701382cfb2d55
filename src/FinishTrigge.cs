using UnityEngine;

/// <summary>
/// Unlike FinishTrigger1, this version only marks a timed finish once more than 2 laps have been
/// counted.
/// </summary>
[System.Serializable]
public class FinishTrigge : MonoBehaviour {
	public bool bestTimeBool;			//Check for bestime
	public bool lastTimeBool;			//check the last time
	public bool carReachedinTime;		//Check car reached in necessary time
	public CarControleScript carScript;	//Object for car control script

	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start () {
	}// Start

	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update () {
	}//Update

	/// <summary>
	/// Raises the trigger enter event.
	/// </summary>
	/// <param name="other">Other.</param>
	public virtual void OnTriggerEnter(Collider other) {
		//check if the player completes the lpas based on the flag
		if (other.gameObject.tag == "Player") {
			// The lap count only goes up when the entering collider is tagged Player.
			bestTimeBool=true;
			lastTimeBool=true;
			carScript.LapVar=carScript.LapVar+1;
		}
		//Check if the player cooompletes the specifiec time and task specified in the game
		if(other.gameObject.tag == "Player" && carScript.targetTimevar>0 && carScript.LapVar>2)
			carReachedinTime=true;
	}//OnTriggerEnter
}//FinishTrigger
