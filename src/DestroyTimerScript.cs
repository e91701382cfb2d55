using UnityEngine;

[System.Serializable]
[AddComponentMenu ("RenvaRen/Scripts/Destroy Timer Script")]
public class DestroyTimerScript : MonoBehaviour {
	public float destroyAfter=7;		//destroying the spark and collision message after 7 seconds
	private float timer;				//Timer

	public virtual void Update () {
		// The timer uses scaled time, so it stops while the game is paused.
		timer += Time.deltaTime;
		if (destroyAfter <= timer) {
			Destroy(gameObject);
		}
	}
}
