/*
 * Drives the menu scenes through Play. A test seeds PlayerPrefs with Saved, starts at the splash
 * or a named scene, sends commands with Run, then checks the printed text, the loaded level and
 * the prefs. Run returns only the output of its own commands, so each assertion sees one step.
 * Prefs written earlier in a test survive a later Start, which some tests rely on to check what a
 * scene reads back.
 */
using UnityEngine;
using Xunit;

// Jobs 1-7 and 21-24 of ../shared/jobs.md: the screens around the tracks, then the lock keys.
public class MenuTests : Play {
	/// <summary>
	/// gonow is seeded as 1 to show that the splash clears it; the prompt is hidden at 0.55 s and
	/// back by 1.05 s.
	/// </summary>
	[Fact]
	public void Splash_PromptBlinksAndATapShowsLoadingAndLoadsGetName() {
		Saved("gonow", 1);
		Assert.Contains("GUITextures: BackGroundtex | tap\n", Start());
		Assert.Equal(0, Pref("gonow"));
		Assert.Contains("GUITextures: BackGroundtex\n", Run("wait 0.55"));
		Assert.Contains("GUITextures: BackGroundtex | tap\n", Run("wait 0.5"));
		// Tapping by hand and stepping one frame leaves that frame's GUI calls in Engine.LastGui,
		// where the loading texture fills 1280 by 720.
		Engine.tap = true;
		Engine.Frame();
		Assert.Contains(Engine.LastGui, call => call.ToString() == "DrawTexture loading (0, 0, 1280, 720)");
		Assert.Equal("GetName", Application.loadedLevelName);
	}

	/// <summary>
	/// The Options still play Music, but the Garage's sound line is exactly music, so the menu's
	/// Music has stopped by then.
	/// </summary>
	[Fact]
	public void MenuMusic_LivesThroughScenesZeroToFourAndStopsPastThem() {
		Saved("NameEntered", 1);
		Assert.Contains("Sounds: Music\n", Start());
		Assert.Contains("scene loaded: MainMenu (2)", Run("tap"));
		Assert.Contains("Sounds: Music\n", Run("press mainGUI[2]"));
		Run("press controlbuttons[3]");
		var garage = Run("press mainGUI[7]");
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.Contains("Sounds: music\n", garage);
	}

	/// <summary>
	/// An empty name loads nothing. Once Ann is saved, one tap after a fresh Start passes through
	/// GetName (1) straight to MainMenu (2).
	/// </summary>
	[Fact]
	public void NameEntry_SavesANonEmptyNameAndIsSkippedAtTheNextStart() {
		Start("GetName");
		Run("type");
		Assert.DoesNotContain("scene loaded", Run("press Continue"));
		Run("type Ann");
		Assert.Contains("scene loaded: MainMenu (2)", Run("press Continue"));
		Assert.Equal("Ann", PlayerPrefs.GetString("UserEnteredName"));
		Assert.Equal(1, Pref("NameEntered"));
		Start();
		var tap = Run("tap");
		Assert.Contains("scene loaded: GetName (1)", tap);
		Assert.Contains("scene loaded: MainMenu (2)", tap);
	}

	/// <summary>
	/// mainGUI[3] mutes and mainGUI[6] unmutes, with Music following in prefs; the restart in
	/// between still shows volume 0, read back from prefs.
	/// </summary>
	[Fact]
	public void MainMenu_ShowsTheNameTogglesMusicOpensLinksAndAsksBeforeQuitting() {
		PlayerPrefs.SetString("UserEnteredName", "Ann");
		Saved("FromSingle", 1);
		Assert.Contains("Label \"Ann\"", Start("MainMenu"));
		Assert.Equal(0, Pref("FromSingle"));
		Assert.Contains("| volume 0\n", Run("press mainGUI[3]"));
		Assert.Equal(0, Pref("Music"));
		Assert.Contains("| volume 0\n", Start("MainMenu"));
		Assert.Equal(0, Pref("Music"));
		Assert.Contains("| volume 1\n", Run("press mainGUI[6]"));
		Assert.Equal(1, Pref("Music"));
		Assert.Contains("URL opened: https://", Run("press mainGUI[4]"));
		Assert.Contains("URL opened: https://", Run("press mainGUI[5]"));
		Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.velnerel.valet.parking.simulator", Run("press DriftRally"));
		Assert.Contains("DrawTexture exitBox", Run("key Escape"));
		Assert.DoesNotContain("exitBox", Run("press exitButtons[2]"));
		Run("key Escape");
		Assert.Contains("\nquit\n", Run("press exitButtons[1]"));
		Assert.True(Engine.quit);
		// Each press leaves the scene, so MainMenu restarts before every button.
		foreach (var (button, scene) in new[] { ("mainGUI[1]", "SelectionMenu (3)"), ("mainGUI[7]", "Garage (38)"), ("mainGUI[2]", "Options (4)") }) {
			Start("MainMenu");
			Assert.Contains("scene loaded: " + scene, Run("press " + button));
		}
	}

	/// <summary>
	/// The check mark's y marks the ticked scheme: 312.1 for controlbuttons[1] and 420.1 for
	/// controlbuttons[2].
	/// </summary>
	[Fact]
	public void Options_SetTheControlSchemeTickItAndGoBack() {
		Assert.Contains("DrawTexture check (848.6, 312.1,", Start("Options"));
		Assert.Contains("DrawTexture check (848.6, 420.1,", Run("press controlbuttons[2]"));
		Assert.Equal(1, Pref("ControlB"));
		Assert.Equal(1, Pref("ButtonsCheck"));
		Assert.Contains("DrawTexture check (848.6, 312.1,", Run("press controlbuttons[1]"));
		Assert.Equal(0, Pref("ControlB"));
		Assert.Equal(0, Pref("ButtonsCheck"));
		Assert.Contains("scene loaded: MainMenu (2)", Run("press controlbuttons[3]"));
	}

	/// <summary>
	/// Key "6" opens slot 1 (1 + 5), so only slot 2, at x 780.8, keeps its lock and loads nothing.
	/// SelectionGUI[30] on the first page still shows slot 0, and a fourth [31] still shows slot
	/// 37.
	/// </summary>
	[Fact]
	public void TrackSelection_PagesStayInRangeLockedTracksLoadNothing() {
		Saved("6", 1);
		Start("SelectionMenu");
		var locked = Run("press SelectionGUI[2]");
		Assert.DoesNotContain("scene loaded", locked);
		Assert.Contains("DrawTexture lockTex (780.8, 108,", locked);
		Assert.DoesNotContain("DrawTexture lockTex (486.4, 108,", locked);
		Assert.Contains("Button SelectionGUI[0] ", Run("press SelectionGUI[30]"));
		Run("press SelectionGUI[31]", "press SelectionGUI[31]", "press SelectionGUI[31]");
		Assert.Contains("Button SelectionGUI[37] ", Run("press SelectionGUI[31]"));
		Assert.Contains("scene loaded: MainMenu (2)", Run("press SelectionGUI[32]"));
		Start("SelectionMenu");
		Assert.Contains("scene loaded: Time1 (6)", Run("press SelectionGUI[1]"));
		Start("SelectionMenu");
		Assert.Contains("scene loaded: Race1 (5)", Run("press SelectionGUI[0]"));
	}

	/// <summary>
	/// Five presses of carGUI[31] go from boca to skyline, the sixth and last model, whose next
	/// button is gone. The locked bullet shows its condition instead of the play button carGUI[34].
	/// </summary>
	[Fact]
	public void Garage_BrowsesOneModelAtATimeLocksAndPlays() {
		Assert.Contains("Models: boca alpha 1\n", Start("Garage"));
		var locked = Run("press carGUI[31]");
		Assert.Contains("Models: bullet alpha 1\n", locked);
		Assert.Contains("DrawTexture locktex", locked);
		Assert.Contains("Label \"Clear Level#4 in Challenge Mode\"", locked);
		Assert.DoesNotContain("Button carGUI[34]", locked);
		Run("press carGUI[31]", "press carGUI[31]", "press carGUI[31]");
		var last = Run("press carGUI[31]");
		Assert.Contains("Models: skyline alpha 1\n", last);
		Assert.DoesNotContain("Button carGUI[31]", last);
		Assert.Contains("Light RGBA(1.000, 0.000, 0.000", Run("wait 1"));
		Assert.Contains("Light RGBA(1.000, 0.920, 0.016", Run("wait 1"));
		Start("Garage");
		var play = Run("press carGUI[34]");
		Assert.Contains("scene loaded: Time1 (6)", play);
		Assert.Contains("\"Timer: 179.9", play);
		Assert.Equal(1, Pref("FromSingle"));
		Start("Garage");
		Assert.Contains("scene loaded: MainMenu (2)", Run("press carGUI[32]"));
	}

	/// <summary>
	/// Placement 2 matches MainMenu's level index, as placement 5 matches Race1 (5) when pausing.
	/// The flag drops to 0, so no second ad follows.
	/// </summary>
	[Fact]
	public void Ads_ARequestShowsTheLoadedLevelsPlacementOnce() {
		Saved("UnityAd", 1);
		Assert.Contains("ad shown: placement 2", Start("MainMenu"));
		Assert.Equal(0, Pref("UnityAd"));
		Assert.DoesNotContain("ad shown", Run("wait 0.1"));
	}

	/// <summary>
	/// After Pause is reset, a second onPause leaves it at 0: only the first press sets each flag.
	/// </summary>
	[Fact]
	public void AdTestScreen_EachButtonSetsItsFlagOnce() {
		Start("Buttons");
		Run("press onPause", "press onGameOver", "press onLevelClear", "press rewardVideo", "press DestroyBanner");
		foreach (var key in new[] { "Pause", "GameOver", "LevelClear", "Reward Video", "Hide" })
			Assert.Equal(1, Pref(key));
		PlayerPrefs.SetInt("Pause", 0);
		Run("press onPause");
		Assert.Equal(0, Pref("Pause"));
	}

	/// <summary>
	/// The file counter starts at 0 and rises with each shot.
	/// </summary>
	[Fact]
	public void Screenshot_GSetsTheResolutionAndNumbersTheFiles() {
		Start("MainMenu");
		Assert.Contains("screenshot: ScreenShot-640X1136-0.png", Run("key G"));
		Assert.Equal(640, Screen.width);
		Assert.Equal(1136, Screen.height);
		Assert.Contains("screenshot: ScreenShot-640X1136-1.png", Run("key G"));
	}

	[Fact]
	public void LevelPicker_EachButtonLoadsTheLevelItNames() {
		foreach (var level in new[] { "Race1", "Time1", "Drift1", "Race2", "Time2", "Drift2", "Race5", "Time5", "Drift5", "Race6", "Race3" }) {
			Start("SceneButtons");
			Run("press " + level);
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	/// <summary>
	/// Key "32" opens slot 27 (27 + 5), which loads Drift10. With key "15" saved, the second garage
	/// model stays locked, while the third is playable and loads Time4 with the timer at 89.9.
	/// </summary>
	[Fact]
	public void LockKeys_SelectionReadsSlotPlusFiveAndGarageVehiclesReadTheirLevels() {
		Saved("32", 1);
		Saved("37", 1);
		Start("SelectionMenu");
		Run("press SelectionGUI[31]", "press SelectionGUI[31]", "press SelectionGUI[31]");
		Run("press SelectionGUI[27]");
		Assert.Equal("Drift10", Application.loadedLevelName);
		Start("SelectionMenu");
		Run("press SelectionGUI[31]", "press SelectionGUI[31]", "press SelectionGUI[31]");
		Assert.Contains("scene loaded: Example_Track (37)", Run("press SelectionGUI[37]"));
		Saved("15", 1);
		Start("Garage");
		Assert.DoesNotContain("Button carGUI[34]", Run("press carGUI[31]"));
		Assert.Contains("Button carGUI[34]", Run("press carGUI[31]"));
		Assert.Contains("\"Timer: 89.9", Run("press carGUI[34]"));
		Assert.Equal("Time4", Application.loadedLevelName);
	}
}
