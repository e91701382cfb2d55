using UnityEngine;

public class GamePlayMusic : MonoBehaviour {

	public AudioSource gameplayMusic;
	// Use this for initialization
	void Awake () {
		// Started in Awake so the music is already playing before any Start runs.
		gameplayMusic.Play();
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
