using UnityEngine;

[System.Serializable]
public class FinishTrigger : MonoBehaviour {
	public bool bestTimeBool;			//Check for best time
	public bool lastTimeBool;			//Check for the last time
	public bool carReachedinTime;		//Check for /car reaching in the specific time
	public bool carReachedFirst;		//Check if car reached first for the finish of the race
	public bool oppReachedFirst;		//Check if the opponent reached first in the race.
	public bool OpponentTimeBool;		//Check the time of the opponent
	public CarControleScript carScript;	//Car Control Script

	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start () {
	}//Start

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
		// These flags and the lap count change only when the player crosses, so LapVar counts the
		// player's crossings.
		if (other.gameObject.tag == "Player") {
			bestTimeBool = true;
			lastTimeBool=true;
			carScript.LapVar=carScript.LapVar+1;		//Increment the lap
		}
		//Assingg the first for the player
		if(other.gameObject.tag == "Player" && carScript.targetTimevar>0 && carScript.LapVar>1 && !oppReachedFirst)
		{
			carReachedinTime=true;
			carReachedFirst=true;
		}
		//Assign the first to opponent
		if(other.gameObject.tag == "Opponent" && carScript.targetTimevar>0 && carScript.LapVar>0)
			if(carReachedFirst){

			}else{
				// The opponent is flagged first only when the player has not already been flagged
				// first.
				oppReachedFirst=true;
			}
		//assign the time for the opponent
		if(other.gameObject.tag == "Opponent" && carScript.LapVar>0)
		OpponentTimeBool = true;
	}//OnTriggerEnter
}//FinishTrigger
