/*
 * Plays single tracks and checks driving, the HUD, race results and the car's helper scripts.
 * Commands such as wait, rpm, slip, hit and enter move time or stand in for physics and triggers.
 * Get reads or sets live components by scene path, as when tests set wheel and car fields by hand.
 * Prefs saved before a Start shape what the next track does.
 */
using UnityEngine;
using Xunit;

// Jobs 8-20 of ../shared/jobs.md: a car on a track, then the rules the races rest on.
public class TrackTests : Play {
	/// <summary>
	/// The countdown shows 3 at 1.5 s, then 2, 1 and go a second apart, and sets gonow. At rpm 400
	/// the HUD reads 25 km/h and gear 2, one above the CurrentGear of 1 seen in the gear test.
	/// </summary>
	[Fact]
	public void DrivingHud_CountsDownAndShowsSpeedGearPitchAndHandbrake() {
		Start("Race1");
		Assert.Contains("DrawTexture 3 (", Run("wait 1.5"));
		Assert.Contains("DrawTexture 2 (", Run("wait 1"));
		Assert.Contains("DrawTexture 1 (", Run("wait 1"));
		Assert.Contains("DrawTexture go (", Run("wait 1"));
		Assert.Equal(1, Pref("gonow"));
		var driving = Run("rpm 400", "wait 0.1");
		Assert.Contains("Canvas/Speed \"Speed:25km/h\"", driving);
		Assert.Contains("Canvas/Gear \"Gear: 2\"", driving);
		Assert.Contains("Sounds: Car pitch 1.8 |", driving);
		Run("hold Jump");
		Assert.True(Get<CarControleScript>("Car").braked);
		Run("release Jump");
		Assert.False(Get<CarControleScript>("Car").braked);
	}

	/// <summary>
	/// While paused, the car's time stays put through a second of waiting. campaures[3] resumes,
	/// [4] reloads Race1, [5] goes to MainMenu and [0] restarts without pausing.
	/// </summary>
	[Fact]
	public void Pause_FreezesTimeAsksForAnAdAndResumesRestartsOrQuits() {
		Start("Race1");
		var paused = Run("press campaures[1]");
		Assert.Contains("| time scale 0 |", paused);
		Assert.Contains("ad shown: placement 5", paused);
		Assert.Contains("DrawTexture PausedBox", paused);
		float time = Get<CarControleScript>("Car").time;
		Run("wait 1");
		Assert.Equal(time, Get<CarControleScript>("Car").time);
		Assert.Contains("| time scale 1 |", Run("press campaures[3]"));
		Run("press campaures[1]");
		Assert.Contains("scene loaded: Race1 (5)", Run("press campaures[4]"));
		Run("press campaures[1]");
		Assert.Contains("scene loaded: MainMenu (2)", Run("press campaures[5]"));
		Start("Race1");
		Assert.Contains("scene loaded: Race1 (5)", Run("press campaures[0]"));
	}

	/// <summary>
	/// Three contacts give three sparks and three sounds under Car; all clones are gone between 6.9
	/// s and 7.1 s.
	/// </summary>
	[Fact]
	public void Collisions_ASparkAndASoundPerContactGoneAfterSevenSeconds() {
		Start("Race1");
		var hit = Run("hit 3");
		Assert.Contains("Models: spark(Clone) alpha 1 | spark(Clone) alpha 1 | spark(Clone) alpha 1\n", hit);
		Assert.Contains("Car/collisionSound(Clone) | Car/collisionSound(Clone) | Car/collisionSound(Clone)\n", hit);
		Assert.Contains("spark(Clone)", Run("wait 6.9"));
		Assert.DoesNotContain("(Clone)", Run("wait 0.2"));
	}

	/// <summary>
	/// The first crossing only starts the lap. The unlocked key is the level index plus one: Race1
	/// (5) writes 6, and Race2 (8) would write 9, which stays 0 once the opponent finishes first.
	/// Time runs on for about two seconds after winning, then stops at scale 0.
	/// </summary>
	[Fact]
	public void OpponentRace_FirstInTimeWinsAndUnlocksTheOpponentFirstFails() {
		Start("Race1");
		Run("enter Finish Player");
		var won = Run("enter Finish Player");
		Assert.Contains("DrawTexture passing-box", won);
		Assert.Contains("Canvas/lastLap \"Last Lap: ", won);
		Assert.Equal(1, Pref("6"));
		Assert.Equal(Get<CarControleScript>("Car").bestLapvar, PlayerPrefs.GetFloat("BestTime"));
		Assert.Equal(8000, Get<WheelCollider>("Car/WheelRL").brakeTorque);
		var waited = Run("wait 1.9");
		Assert.Contains("| time scale 1 |", waited);
		Assert.Contains("Canvas/bestLap \"BestTime: ", waited);
		Assert.Contains("| time scale 0 |", Run("wait 0.2"));
		Assert.Contains("scene loaded: MainMenu (2)", Run("press campaures[6]"));
		Assert.Equal(1, Pref("GameOver"));
		Start("Race2");
		Run("enter Finish Player");
		var lost = Run("enter Finish Opponent");
		Assert.Contains("DrawTexture failed", lost);
		Assert.DoesNotContain("passing-box", Run("enter Finish Player"));
		Assert.Equal(0, Pref("9"));
		Assert.Contains("scene loaded: Race2 (8)", Run("press campaures[4]"));
	}

	/// <summary>
	/// One lap: the first crossing shows 1/1, and the second wins and writes 7.
	/// </summary>
	[Fact]
	public void TimeTrial_OneLapWinsUnlocksAndMenuAsksForAnAd() {
		Start("Time1");
		Assert.Contains("Canvas/Lap \"Lap: 1/1\"", Run("enter Finish Player"));
		Assert.Contains("DrawTexture passing-box", Run("enter Finish Player"));
		Assert.Equal(1, Pref("7"));
		var menu = Run("press campaures[6]");
		Assert.Contains("scene loaded: MainMenu (2)", menu);
		Assert.Contains("ad shown: placement 2", menu);
	}

	/// <summary>
	/// Two laps need three crossings; winning writes key 8.
	/// </summary>
	[Fact]
	public void TwoLapRace_WinsOnTheThirdCrossing() {
		Start("Drift1");
		Run("enter Finish Player");
		var oneLap = Run("enter Finish Player");
		Assert.Contains("Canvas/Lap \"Lap: 2/2\"", oneLap);
		Assert.DoesNotContain("passing-box", oneLap);
		Assert.Contains("DrawTexture passing-box", Run("enter Finish Player"));
		Assert.Equal(1, Pref("8"));
	}

	/// <summary>
	/// Slip 2 scores 1 at once and 60 more over a second. After slip drops to 1, the current drift
	/// is cleared between 3.8 and 4 s, while the total keeps 61.
	/// </summary>
	[Fact]
	public void DriftScore_ScoresPastTheThresholdAndClearsAtTheChecks() {
		Start("Drift1");
		Assert.Contains("Canvas/currentDrift \"+Drift 1\"", Run("slip 2"));
		var drifting = Run("wait 1");
		Assert.Contains("Canvas/currentDrift \"+Drift 61\"", drifting);
		Assert.Contains("Canvas/TotalDrift \"Drift: 61\"", drifting);
		Run("slip 1");
		Assert.Contains("currentDrift", Run("wait 3.8"));
		var cleared = Run("wait 0.2");
		Assert.DoesNotContain("currentDrift", cleared);
		Assert.Contains("Canvas/TotalDrift \"Drift: 61\"", cleared);
	}

	/// <summary>
	/// The expected gate is drawn at alpha 0.8 and the others at 0.2. Opponents and out-of-order
	/// gates count nothing. After gate 3 the checkpoint wraps to 0 with the lap still 1, and only
	/// the next gate 0 makes it 2.
	/// </summary>
	[Fact]
	public void Checkpoints_OnlyTheExpectedGateCountsAndTheLapWraps() {
		Assert.Contains("Models: Checkpoint0 alpha 0.8 | Checkpoint1 alpha 0.2", Start("Example_Track"));
		Assert.DoesNotContain("CheckPoint:", Run("enter Checkpoint0 Opponent"));
		Assert.DoesNotContain("CheckPoint:", Run("enter Checkpoint1 Player"));
		var first = Run("enter Checkpoint0 Player");
		Assert.Contains("Canvas/Laps \"Lap: 1\" | Canvas/Checkpoint \"CheckPoint: 1\"", first);
		Assert.Contains("Checkpoint0 alpha 0.2 | Checkpoint1 alpha 0.8", first);
		Run("enter Checkpoint1 Player", "enter Checkpoint2 Player");
		var wrapped = Run("enter Checkpoint3 Player");
		Assert.Contains("Canvas/Laps \"Lap: 1\" | Canvas/Checkpoint \"CheckPoint: 0\"", wrapped);
		Assert.Contains("Checkpoint0 alpha 0.8 |", wrapped);
		Assert.Contains("Canvas/Laps \"Lap: 2\"", Run("enter Checkpoint0 Player"));
	}

	/// <summary>
	/// Only the player shows the sign, for about two seconds.
	/// </summary>
	[Fact]
	public void DirectionSign_ShownForTwoSecondsWhenThePlayerEnters() {
		Start("Race1");
		Assert.DoesNotContain("DirectionImage", Run("enter DirectionSign Opponent"));
		Assert.Contains("DirectionImage", Run("enter DirectionSign Player"));
		Assert.Contains("DirectionImage", Run("wait 1.9"));
		Assert.DoesNotContain("DirectionImage", Run("wait 0.2"));
	}

	[Fact]
	public void ObjectiveArrow_TurnsTowardTheTarget() {
		Start("Race1");
		Run("wait 5");
		Assert.Equal(1, Get<ArrowDirection>("Arrow").transform.forward.x, 2);
	}

	/// <summary>
	/// With FL at travel 0.2 and FR airborne, the wheels push 4000 upward; equal travel on both
	/// front wheels cancels to 0.
	/// </summary>
	[Fact]
	public void AntiRollBar_PushesOnTheGroundedWheelsFromTheirTravel() {
		Start("Race1");
		Get<WheelCollider>("Car/WheelFL").travel = 0.2f;
		Get<WheelCollider>("Car/WheelFR").grounded = false;
		Run("wait 0.01");
		Assert.Equal(4000, Get<Rigidbody>("Car").force.y, 1);
		Get<WheelCollider>("Car/WheelFR").grounded = true;
		Get<WheelCollider>("Car/WheelFR").travel = 0.2f;
		Run("wait 0.01");
		Assert.Equal(0, Get<Rigidbody>("Car").force.y, 1);
	}

	/// <summary>
	/// With the car at (5, 0, 3) facing +x, one short step brings the camera to the same x, z and
	/// facing.
	/// </summary>
	[Fact]
	public void Follow_TakesTheTargetsPositionAndFacing() {
		Start("Race1");
		var car = GameObject.Find("Car").transform;
		car.position = new Vector3(5, 0, 3);
		car.forward = new Vector3(1, 0, 0);
		Run("wait 0.01");
		var camera = GameObject.Find("Camera").transform;
		Assert.Equal(5, camera.position.x);
		Assert.Equal(3, camera.position.z);
		Assert.Equal(1, camera.forward.x, 3);
	}

	[Fact]
	public void GameplayMusic_PlaysOnAwake() {
		Assert.Contains("Sounds: Car | GamePlayMusic\n", Start("Time3"));
	}

	/// <summary>
	/// Torque bands by rpm: -10 gives 2000, 280 gives 1800, 350 gives 1000, 500 gives 500 and 700
	/// gives 200, yet 100 gives 1500. Repeating rpm 320 keeps the gear.
	/// </summary>
	[Fact]
	public void Gears_ShiftUpAndDownAndTheTorqueFollowsTheSpeedBands() {
		Start("Race1");
		var car = Get<CarControleScript>("Car");
		Run("rpm 400");
		Assert.Equal(1, car.CurrentGear);
		Run("rpm 150");
		Assert.Equal(0, car.CurrentGear);
		foreach (var (rpm, torque) in new[] { (-10, 2000), (280, 1800), (350, 1000), (500, 500), (700, 200) }) {
			Run("rpm " + rpm);
			Assert.Equal(torque, car.maxTorque);
		}
		Run("rpm 320");
		int gear = car.CurrentGear;
		Run("rpm 320");
		Assert.Equal(gear, car.CurrentGear);
		Run("rpm 100");
		Assert.Equal(1500, car.maxTorque);
	}

	/// <summary>
	/// ControlB 1 draws the pedal first; 0 draws the left and right buttons.
	/// </summary>
	[Fact]
	public void Pedals_HiddenOrShownByTheControlScheme() {
		Saved("ControlB", 1);
		Assert.Contains("GUITextures: GUI/RacePedal |", Start("Race1"));
		Saved("ControlB", 0);
		Assert.Contains("GUITextures: GUI/Left | GUI/Right |", Start("Race1"));
	}

	/// <summary>
	/// An opponent crossing leaves the lap at 0 of 1 or 2.
	/// </summary>
	[Fact]
	public void FinishTriggers_TheOpponentsCrossingCountsNoLap() {
		foreach (var (track, lap) in new[] { ("Race1", "Lap: 0/1"), ("Time1", "Lap: 0/1"), ("Drift1", "Lap: 0/2") }) {
			Start(track);
			Assert.Contains("Canvas/Lap \"" + lap + "\"", Run("enter Finish Opponent"));
		}
	}

	/// <summary>
	/// FromSingle marks a start from the Garage. Then only Race1 still writes its key, while Time1
	/// and Drift1 leave 7 and 8 at 0.
	/// </summary>
	[Fact]
	public void RaceHuds_FromTheGarageOnlyTheOpponentRaceUnlocks() {
		Saved("FromSingle", 1);
		foreach (var (track, crossings, key, unlocked) in new[] { ("Race1", 2, "6", 1), ("Time1", 2, "7", 0), ("Drift1", 3, "8", 0) }) {
			Start(track);
			for (int i = 1; i < crossings; i++)
				Run("enter Finish Player");
			Assert.Contains("DrawTexture passing-box", Run("enter Finish Player"));
			Assert.Equal(unlocked, Pref(key));
		}
	}

	/// <summary>
	/// A 0.05 s target runs out within the 0.1 s wait, so the winning crossing shows failed.
	/// </summary>
	[Fact]
	public void RaceHuds_CrossingAfterTheTimerRanOutFails() {
		foreach (var (track, crossings) in new[] { ("Race1", 2), ("Time1", 2), ("Drift1", 3) }) {
			Start(track);
			Get<CarControleScript>("Car").targetTimevar = 0.05f;
			Run("wait 0.1");
			for (int i = 1; i < crossings; i++)
				Run("enter Finish Player");
			var late = Run("enter Finish Player");
			Assert.Contains("DrawTexture failed", late);
			Assert.DoesNotContain("passing-box", late);
		}
	}

	/// <summary>
	/// Drift1 scores from slip 1.6 but not 1.5, while Drift10 needs more than 5.5. On Drift1 the
	/// current drift outlasts 5 s at slip 1.45, and at slip 1.3 it clears between 4.7 and 5 s.
	/// Drift10 clears it between 2.8 and 3 s.
	/// </summary>
	[Fact]
	public void DriftScores_ThresholdsAndCheckIntervals() {
		Start("Drift1");
		Assert.Contains("\"Drift: 0\"", Run("slip 1.5"));
		Assert.Contains("\"Drift: 1\"", Run("slip 1.6"));
		Run("slip 1.45", "wait 5");
		Assert.True(Get<CarControleScript>("Car").currentDrift.activeSelf);
		Run("slip 1.3", "wait 4.7");
		Assert.True(Get<CarControleScript>("Car").currentDrift.activeSelf);
		Run("wait 0.3");
		Assert.False(Get<CarControleScript>("Car").currentDrift.activeSelf);
		Start("Drift10");
		Assert.Contains("\"Drift: 0\"", Run("slip 5.5"));
		Assert.Contains("\"Drift: 1\"", Run("slip 5.6"));
		Run("slip 1", "wait 5");
		Assert.False(Get<CarControleScript>("Car").currentDrift.activeSelf);
		Run("slip 6", "slip 1", "wait 2.8");
		Assert.True(Get<CarControleScript>("Car").currentDrift.activeSelf);
		Run("wait 0.2");
		Assert.False(Get<CarControleScript>("Car").currentDrift.activeSelf);
	}
}
