using UnityEngine;

[System.Serializable]
public class SkiddingScript : MonoBehaviour {
	public float currentFrictionValue;		//Sideways slip of the wheel, read by the drift scores

	//Method to read the slip of the wheel every frame
	public virtual void Update () {
		WheelHit hit;
		//the absolute sideways slip of the ground hit, 0 while the wheel is off the ground
		if (GetComponent<WheelCollider> ().GetGroundHit (out hit)) {
			currentFrictionValue = Mathf.Abs (hit.sidewaysSlip);
		} else {
			currentFrictionValue = 0;
		}
	}//Update
}//SkiddingScript
