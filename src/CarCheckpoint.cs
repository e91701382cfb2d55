using UnityEngine;

/// <summary>
/// Script for Checkpoint
/// </summary>
[System.Serializable]
public class CarCheckpoint : MonoBehaviour {
	public Transform[] checkPointArray;		//Array of checkpoints to move sequentially
	[System.NonSerialized]
	public static int currentCheckpoint;	//Check the current checkpoint
	[System.NonSerialized]
	public static int currentLap;			//checking the current lap
	[System.NonSerialized]
	public static Vector3 startPos;			//check the Starting position of the car
	//this code will run at startting of game
	public virtual void Start () {

		//Assigning the transparency to all checkpoints in the array
		foreach(Transform t in checkPointArray) {
			// Color is a struct, so it is copied, changed and written back; setting the alpha on
			// the property directly would not compile.
			Color tempColor = t.renderer.material.color;
			tempColor.a = 0.2f;
			t.renderer.material.color = tempColor;		//assigning transparency to the checkpoints
		}
		//Setting the Transparency of First checkpoint
		Color tempColor1 = checkPointArray[0].renderer.material.color;
		// The first checkpoint is made more opaque than the others (0.8 against 0.2) to mark it as
		// the next target.
		tempColor1.a = 0.8f;
		checkPointArray[0].renderer.material.color = tempColor1;
		
		// The position is taken once, at start, from the object that holds this script.
		startPos = transform.position;		//assigning car's current position to the starting position
	}//Start
}//CarCheckpoint
