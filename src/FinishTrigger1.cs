using UnityEngine;

[System.Serializable]
public class FinishTrigger1 : MonoBehaviour {
	public bool bestTimeBool;			//Check best time
	public bool lastTimeBool;			//Check last time
	public bool carReachedinTime;		//Check if car reached in necesary time
	public CarControleScript carScript;	//Car Control Script

	/*Start is called once before the first execution of Update after the 
	 * MonoBehaviour is created*/
	public virtual void Start () {

	}//Start

	/*Update is called once per frame*/
	public virtual void Update () {

	}//Update

	/// <summary>
	/// Raises the trigger enter event.
	/// </summary>
	/// <param name="other">Other.</param>
	/// Actions based on the triggers
	public virtual void OnTriggerEnter(Collider other) {
		//if there is a trigger for players then it increments lap
		if (other.gameObject.tag == "Player") {
			bestTimeBool=true;
			lastTimeBool=true;
			// After the increment, a LapVar above 1 means the player's second crossing or later
			// marks the finish.
			carScript.LapVar++;
		}
		//Check if player crosses the trigger with the time
		if(other.gameObject.tag == "Player" && carScript.targetTimevar>0 && carScript.LapVar>1)
			carReachedinTime=true;
	}//OnTriggerEnter
}//FinishTrigger1
