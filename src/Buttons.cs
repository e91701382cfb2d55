/*
 * OnGUI draws five labelled buttons whose clicks set event flags. Update turns each raised flag
 * into a PlayerPrefs key set to 1: Pause, GameOver, LevelClear, Reward Video or Hide. The paired
 * *Ad booleans make each key be written at most once per component lifetime.
 */
using UnityEngine;

public class Buttons : MonoBehaviour {
	bool isMenu = true;
	/// <summary>
	/// Screen size is captured once when the component is created, so the button layout does not
	/// follow later resolution changes.
	/// </summary>
	float  SW = Screen.width;
	float SH = Screen.height;

	bool PauseAd = true;
	bool GameOverAd = true;
	bool LevelClearAd = true;
	bool RewardVideoAd = true;
	bool DestroyBannerAd = true;

	bool onPause;
	bool onGameOver;
	bool onLevelClear;
	bool rewardVideo;
	bool DestroyBanner;

	void Start(){
	
	}
	void Update(){
		
		if (onPause && PauseAd) {
			PlayerPrefs.SetInt ("Pause", 1);
			PauseAd = false;
		}
		if (onGameOver && GameOverAd) {
			PlayerPrefs.SetInt ("GameOver", 1);
			
			GameOverAd = false;
		}
		if (onLevelClear && LevelClearAd) {
			PlayerPrefs.SetInt ("LevelClear", 1);
			LevelClearAd = false;
		}
		
		if (rewardVideo && RewardVideoAd) {
			PlayerPrefs.SetInt ("Reward Video", 1);
			RewardVideoAd = false;
		}

		if (DestroyBanner && DestroyBannerAd) {
			PlayerPrefs.SetInt ("Hide", 1);
			DestroyBannerAd = false;
		}

		
	}
	void OnGUI(){
		if (isMenu) {
			if (GUI.Button (new Rect (SW * .4f, SH * .2f, SW * .2f, SW * .1f), "onPause")) {
				onPause = true; 
			}
			if (GUI.Button (new Rect (SW * .4f, SH * .4f, SW * .2f, SW * .1f), "onGameOver")) {
				onGameOver = true;
			}
			if (GUI.Button (new Rect (SW * .4f, SH * .6f, SW * .2f, SW * .1f), "onLevelClear")) {
				onLevelClear = true;
				
			}
			if (GUI.Button (new Rect (SW * .4f, SH * .8f, SW * .2f, SW * .1f), "rewardVideo")) {
				rewardVideo = true;
			}
			if (GUI.Button (new Rect (SW * .05f, SH * .8f, SW * .2f, SW * .1f), "DestroyBanner")) {
				DestroyBanner = true;
			}
		}
	}
}
