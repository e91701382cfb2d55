using UnityEngine;

[System.Serializable]
public class DriftScore1 : MonoBehaviour {
	public SkiddingScript skiddingScriptObj;	//Script object to correspond to skidding script
	public CarControleScript carScript;			//Script object to correspond to car control script
	public float driftMul;						//Multiplier of drift score

	public virtual void Start () {					
		//Removing the drift score after 5 seconds, then every 3 seconds
		InvokeRepeating ("RemoveDscore",5,3);		
	}//Start

	public virtual void Update () {
		// Here scoring starts at 5.5, while it is only cleared below 1.4, so values between 1.4
		// and 5.5 hold the current score.
		if (skiddingScriptObj.currentFrictionValue>5.5f) {
				carScript.TotalDriftScore=carScript.TotalDriftScore+driftMul*0.5f;
				carScript.currentDriftScore=carScript.currentDriftScore+driftMul*0.5f;
				carScript.currentDrift.SetActive(true);
				((UnityEngine.UI.Text)carScript.currentDrift.GetComponent (typeof(UnityEngine.UI.Text))).text=	"+Drift "+carScript.currentDriftScore;
		}
	}//Update

	public virtual void RemoveDscore(){
		if (skiddingScriptObj.currentFrictionValue<1.4f) {
				carScript.currentDriftScore =0;
				carScript.currentDrift.SetActive(false);
		}
	}//RemoveDscore
}//DriftScore1
