using UnityEngine;

/// <summary>
/// Music that lives across scene loads until a scene past index i is loaded.
/// </summary>
public class TapMusic : MonoBehaviour {
	public int i;

	/// <summary>
	/// Static, so every instance in every scene shares it. Only the first instance to wake plays
	/// and persists.
	/// </summary>
	private static bool AudioBegin = false;
	// Use this for initialization
	void Awake() {
		// Later instances, such as the copy in a reloaded scene, neither play nor persist while
		// the flag is set.
		if (!AudioBegin) {
						audio.Play ();
			DontDestroyOnLoad (gameObject);
						AudioBegin = true;
				}
	}
	// Update is called once per frame
	void Update () {
		// The check runs every frame. Once past i, it stops the music and removes this object.
		if(Application.loadedLevel > i)
		{
			audio.Stop();
			// Clearing the flag lets the next instance to wake start the music again.
			AudioBegin = false;
			Destroy(gameObject);
		}
	}
}
