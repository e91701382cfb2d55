using UnityEngine;

[System.Serializable]
public class DriftScore : MonoBehaviour {
	public SkiddingScript skiddingScriptObj;	//Object for skidding script
	public CarControleScript carScript;			//Object for Car Control Script
	public float driftMul;						//Multiplier for the drift score

	public virtual void Start () {
		// RemoveDscore first runs after 5 seconds and then every 5 seconds.
		InvokeRepeating ("RemoveDscore",5,5);	//InvokeRepeatively call the Remove drift score method
	}

	//Method to calcualte the drift score 
	public virtual void Update () {
		// Points are added every frame, so the score grows with the frame rate. For example, with
		// a driftMul of 2, 60 frames add 60 points.
		if (skiddingScriptObj.currentFrictionValue>1.5f) {
				//assigning the score to both total and curretn drifts
				carScript.TotalDriftScore=carScript.TotalDriftScore+driftMul*0.5f;
				carScript.currentDriftScore=carScript.currentDriftScore+driftMul*0.5f;
				carScript.currentDrift.SetActive(true);//setting the GUI score
				((UnityEngine.UI.Text)carScript.currentDrift.GetComponent (typeof(UnityEngine.UI.Text))).text=	"+Drift "+carScript.currentDriftScore;
		}
	}//Update

	//Method to remove the drift score
	public virtual void RemoveDscore(){
		// The reset thresholds leave a band between 1.4 and 1.5 where the score is neither added
		// nor cleared.
		if (skiddingScriptObj.currentFrictionValue<1.4f) {
				carScript.currentDriftScore =0;
				carScript.currentDrift.SetActive(false);
		}
	}//RemoveDscore
}//DriftScore
