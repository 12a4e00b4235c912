// The level jobs (JOBS.md 13-24) and the rules they rest on, played through the example host.
using UnityEngine;
using Xunit;

/// <summary>
/// Every test begins with BootPastAd and then plays through Do. Do's strings name objects, keys,
/// frame waits and messages, and its "show" output lists the interface, level, truck, damage and
/// text lines that the asserts search.
/// </summary>
public class LevelTests : Play
{
	/// <summary>
	/// These are expression-bodied, so each use reads ProjectReferences again and reaches the
	/// objects of the current run after a reboot or restart.
	/// </summary>
	static SaveManager Save => ProjectReferences.SaveManagerRef;
	static CameraManager Cam => ProjectReferences.CameraManagerReference;

	// Title → Profile → the level's zone (its story) → Level_N → Upgrades → loading; the level is in after about 80 frames.
	string PlayLevel(int level, int profile = 0)
	{
		// On PC a tap is a click; otherwise it is a touch that begins and then ends on the named
		// object.
		bool pc = ProjectReferences.GameManagerReference.isPc;
		void Tap(string name)
		{
			if (pc)
				Do("click " + name);
			else
				Do("touch " + name + " 5 5 Began", "touch " + name + " 5 5 Ended");
		}
		Tap("PlayButton");
		Tap("Profile" + profile);
		// Integer division rounds the zone up: level 1 gives 10/10 = 1, level 10 gives 19/10 = 1,
		// level 16 gives 25/10 = 2, and level 30 gives 39/10 = 3.
		Tap("Zone" + (level + 9) / 10);
		// The story screen does not always appear, so one frame passes before show is checked, and
		// its StartButton is tapped only when it is there.
		if (Do("wait 1", "show").Contains("interface: StoryScreen"))
			Tap("StartButton");
		Tap("Level_" + level);
		// Two StartButton taps follow the level's own tap, taking the path above through Upgrades
		// to loading.
		Tap("StartButton");
		Tap("StartButton");
		// Callers look for "level: Level_N, truck: Car_M" in this output to confirm what was
		// loaded.
		return Do("wait 80", "show");
	}

	// CarBody into spot N, then the end of the parking animation.
	string Park(int spot)
	{
		// CarBody is sent as the other collider of the spot's trigger. Two frames later the
		// parking animation's clone is told it has finished, which brings on the next spot or the
		// level's end.
		return Do("send Parking_" + spot + " OnTriggerEnter CarBody", "wait 2", "send DemoAnimation(Clone) AnimationComplete", "show");
	}

	// The following camera's front and back height, distance and turn.
	static float[] Values()
	{
		// The order matches Save.GetCarCamera, so the tests compare the two arrays directly.
		return new[] { Cam.height, Cam.distance, Cam.rotation.y, Cam.reverseHeight, Cam.reverseDistance, Cam.rotationReverse.y };
	}

	/// <summary>
	/// The expected values below imply 0.04 per held frame for a height or distance and 1 for a
	/// turn (2.5 becomes 2.9 over hold 10). Float sums of 0.04 are not exact, hence the tolerance.
	/// </summary>
	static readonly System.Func<float, float, bool> Near = (a, b) => System.Math.Abs(a - b) < 0.001f;

	//*****************************
	// JOBS

	[Fact]
	public void ArrowKeysAndSpaceDriveTheTruck() // job 13
	{
		BootPastAd();
		Assert.Contains("level: Level_1, truck: Car_1", PlayLevel(1));
		Car car = Find<Car>("Car_1");
		Do("key UpArrow 2");
		// Holding UpArrow for two frames drives both front wheels at 400.
		Assert.Equal(400, car.frontLeft.motorTorque);
		Assert.Equal(400, car.frontRight.motorTorque);
		Do("key LeftArrow 10");
		// Steering left is negative; ten frames of LeftArrow must land between -35 and -10.
		Assert.InRange(car.frontLeft.steerAngle, -35, -10);
		Do("key Space 2");
		Assert.Equal(300, car.frontRight.brakeTorque);
		// Braking swaps the stop light texture, and reversing below swaps it again.
		Assert.Equal("StopLights/STOP_Brake", GameObject.Find("StopLight_L").renderer.material.mainTexture.name);
		Do("key DownArrow 2");
		Assert.True(car.frontLeft.motorTorque < 0);
		Assert.Equal("StopLights/STOP_Back", GameObject.Find("StopLight_R").renderer.material.mainTexture.name);
		car.frontLeft.rpm = 100; // the physics engine's part
		Do("wait 2");
		// Two frames after rpm is set, the engine pitch has risen from its base of 0.9; the
		// comparison uses four decimals.
		Assert.Equal(0.9f + 0.17391305f, ProjectReferences.SoundManagerRef.engineAudioSource.pitch, 4);
		Assert.Equal(0.9781f, GameObject.Find("WheelFL_Mesh").transform.up.y, 3); // rolled 12° in a frame
	}

	[Fact]
	public void HudTouchesDriveTheTrailerTruckAndBrakeWithASound() // job 13, issue 12
	{
		BootPastAd(true);
		// Zone 2, Level_16 and Car_4 are saved first so that PlayLevel can start that level with
		// that truck.
		Save.SaveZoneStatus("Zone2", true, 0);
		Save.SaveLevelStatus("Level_16", 2, 0);
		Save.SaveCar("Car_4", 0);
		Assert.Contains("level: Level_16, truck: Car_4", PlayLevel(16));
		// In this level the Car script sits on an object named Truck.
		Car car = Find<Car>("Truck");
		Do("touch HUD_Acceleration 100 120 Began");
		Assert.Equal(380, car.frontLeft.motorTorque, 3);
		// Dragging the wheel 40 pixels to the right gives a 15° steer and raises the other front
		// wheel's torque to 570.
		Do("touch HUD_SteeringWheel_Collider 600 100 Began", "touch HUD_SteeringWheel_Collider 640 100 Moved");
		Assert.Equal(15, car.frontLeft.steerAngle, 3);
		Assert.Equal(570, car.frontRight.motorTorque, 3);
		// Release lifts the touches, and tapping the direction indicator turns the pedal into
		// reverse, so the same touch now gives -380.
		Do("release", "touch HUD_DirectionIndicator 60 300 Began", "touch HUD_DirectionIndicator 60 300 Ended", "touch HUD_Acceleration 100 120 Began");
		Assert.Equal(-380, car.frontLeft.motorTorque, 3);
		car.frontLeft.rpm = 100; // the physics engine's part
		Do("touch HUD_Break 200 50 Began");
		// Braking gives 560 here, against 300 on the keyboard truck, and plays the brake clip.
		Assert.Equal(560, car.frontLeft.brakeTorque);
		Assert.Contains("Sounds/Brake_01", AudioSource.Played);
	}

	[Fact]
	public void ParkingPicksUpTheCargoAndShowsTheNextSpot() // job 14
	{
		BootPastAd();
		PlayLevel(1);
		Material spot = GameObject.Find("Graphic").renderer.material;
		// While Edge_Left is still touched, entering Parking_1 leaves the spot's Graphic white; it
		// turns green one frame after the edge is left.
		Do("send Edge_Left OnTriggerEnter CarBody", "send Parking_1 OnTriggerEnter CarBody");
		Assert.Equal(new Color(1, 1, 1), spot.color);
		Do("send Edge_Left OnTriggerExit CarBody", "wait 1");
		Assert.Equal(new Color(0, 1, 0), spot.color);
		// Once parked, the camera follows the cargo while a brake of 100 holds the truck.
		Assert.Equal(GameObject.Find("LevelCargo").transform, Cam.target);
		Assert.Equal(100, Find<Car>("Car_1").frontLeft.brakeTorque);
		// After DestroyCargo and six frames, the cargo is gone, the smoke clone exists and the
		// camera is back on the truck.
		Do("send DemoAnimation(Clone) DestroyCargo", "wait 6");
		Assert.False(GameObject.Find("LevelCargo"));
		Assert.True(GameObject.Find("Smoke_Car_1(Clone)"));
		Assert.Equal(GameObject.Find("Car_1").transform, Cam.target);
		// The animation's end places the next cargo, hides the first arrows and shows Parking_2.
		Do("send DemoAnimation(Clone) AnimationComplete");
		Assert.True(GameObject.Find("Cargo_Level_1"));
		Assert.False(GameObject.Find("Arrows_1"));
		Assert.True(GameObject.Find("Parking_2"));
		Do("key UpArrow 2");
		Assert.Equal(400, Find<Car>("Car_1").frontLeft.motorTorque);
		// The second spot is Level_1's last, so parking there starts the FinalAnimation on the
		// level holder.
		Park(2);
		Assert.NotNull(Find<FinalAnimation>("Level_1Holder"));
		Transform camera = ProjectReferences.MainCameraRef.transform, truck = GameObject.Find("Car_1").transform;
		Vector3 before = camera.position;
		Do("wait 10");
		Assert.False(Cam.enabled);
		// During the final animation the camera circles the truck: the follow camera is off, the
		// distance is kept to three decimals and the position moves more than 0.5.
		Assert.Equal((before - truck.position).magnitude, (camera.position - truck.position).magnitude, 3);
		Assert.True((camera.position - before).magnitude > 0.5f);
	}

	[Fact]
	public void TimedSpotParkedInTimeEndsTheLevelAndTooLateFailsIt() // job 15
	{
		BootPastAd();
		Save.SaveZoneStatus("Zone3", true, 0);
		Save.SaveLevelStatus("Level_24", 2, 0);
		Save.SaveCar("Car_5", 0);
		Save.SaveCarUpgrades("Car_5", 3331, 0);
		Assert.Contains("level: Level_24, truck: Car_5", PlayLevel(24));
		Park(1);
		// Entering Parking_2 before the long wait lets the level end normally even after 3010
		// frames.
		Do("send Parking_2 OnTriggerEnter CarBody", "wait 3010", "send DemoAnimation(Clone) AnimationComplete");
		Assert.NotNull(Find<FinalAnimation>("Level_24Holder"));
		Do("wait 300", "click ButtonRestart", "wait 80");
		Park(1);
		// In the second run only spot 1 is parked, so Parking_2 stays and the same wait fails the
		// level.
		Assert.True(GameObject.Find("Parking_2"));
		Assert.Contains("text Reason: Out of time", Do("wait 3010", "show"));
	}

	[Fact]
	public void CollisionsDamageTheTruckUntilTheMissionFails() // job 16
	{
		BootPastAd();
		PlayLevel(1);
		// A collision with 4 leaves show at damage 80 and the HUD at 20%, so show's damage counts
		// what is left.
		string shown = Do("send Car_1 OnCollisionEnter 4", "show");
		Assert.Contains("damage: 80", shown);
		Assert.Contains("text HUD_Damage: Damage: 20%", shown);
		Assert.True(GameObject.Find("HitAnimation(Clone)"));
		// A further collision with 20 fails the mission within 30 frames.
		shown = Do("send Car_1 OnCollisionEnter 20", "wait 30", "show");
		Assert.Contains("interface: MissionFailed(Clone)", shown);
		Assert.Contains("text Reason: Car was too damaged", shown);
	}

	[Fact]
	public void LosingTheTrailerFailsTheMissionAndRestartsTheTestDrive() // job 17
	{
		BootPastAd();
		// Three clicks on the preview arrow pick Car_4, the truck with a trailer, for the test
		// drive.
		Do("click TestDriveButton", "click UpgradePreviewRight", "click UpgradePreviewRight", "click UpgradePreviewRight", "click StartButton", "wait 80");
		HingeJoint hinge = Find<HingeJoint>("Trailer");
		// The hinge angle is set by hand; one frame later the trailer is detached.
		hinge.angle = 95; // the physics engine's part
		Do("wait 1");
		Assert.Null(hinge.connectedBody);
		Assert.Contains("level: Level_0, truck: Car_4", Do("wait 120", "show"));
		// The restarted test drive has destroyed the old hinge, which now compares false, and its
		// new trailer is attached again.
		Assert.False(hinge);
		Assert.NotNull(Find<HingeJoint>("Trailer").connectedBody);
		Assert.Empty(Engine.Errors);

		BootPastAd();
		Save.SaveZoneStatus("Zone2", true, 0);
		Save.SaveLevelStatus("Level_16", 2, 0);
		Save.SaveCar("Car_4", 0);
		PlayLevel(16);
		// A negative angle of the same size also counts as losing the trailer, and in a level it
		// fails the mission.
		Find<HingeJoint>("Trailer").angle = -95;
		Assert.Contains("text Reason: You lost the trailer", Do("wait 100", "show"));
	}

	[Fact]
	public void PoliceCarChasesTheTruckOnceItEntersTheTrigger() // job 18
	{
		BootPastAd();
		Save.SaveLevelStatus("Level_5", 2, 0);
		Save.SaveCarUpgrades("Car_1", 3330, 0);
		Assert.Contains("level: Level_5", PlayLevel(5));
		Transform police = GameObject.Find("PoliceCar911").transform, truck = GameObject.Find("Car_1").transform;
		Vector3 start = police.position;
		Do("wait 10");
		// The police car stays still until the truck enters PoliceTrigger.
		Assert.Equal(start, police.position);
		Do("send PoliceTrigger OnTriggerEnter CarBody", "wait 10");
		// Ten frames after the trigger, the police car is more than 1 closer to the truck.
		Assert.True((police.position - truck.position).magnitude < (start - truck.position).magnitude - 1);
	}

	[Fact]
	public void HurryUpHintPlaysOnceBetweenOneAndTwoMinutes() // job 19
	{
		BootPastAd();
		PlayLevel(1, 1);
		Do("wait 2950");
		Assert.DoesNotContain("Sounds/Character1_HurryUp", AudioSource.Played);
		Do("wait 3300");
		// The hint must have played exactly once over the two waits.
		Assert.Single(AudioSource.Played, "Sounds/Character1_HurryUp");
	}

	[Fact]
	public void InGameMenuPausesResumesShowsTheShopRestartsAndLeaves() // job 20
	{
		BootPastAd();
		PlayLevel(1);
		Do("click HUD_Menu", "wait 30");
		float paused = ProjectReferences.TimerManagerRef.GetFloatTime();
		Assert.True(GameObject.Find("InGameMenu(Clone)"));
		Assert.False(GameObject.Find("HUD(Clone)"));
		Do("wait 10");
		// While the menu is open the level timer does not move.
		Assert.Equal(paused, ProjectReferences.TimerManagerRef.GetFloatTime());
		Do("click Menu_Resume", "wait 40");
		Assert.False(GameObject.Find("InGameMenu(Clone)"));
		Assert.True(GameObject.Find("HUD(Clone)"));
		Assert.True(ProjectReferences.TimerManagerRef.GetFloatTime() > paused);
		// Escape also opens the in-game menu; its Shop button shows the Facebook notice here.
		Do("key Escape", "wait 30", "click Menu_Shop", "wait 30");
		Assert.True(GameObject.Find("FacebookNotAvailable(Clone)"));
		Do("click Menu_Back", "wait 30");
		GameObject level = GameObject.Find("Level_1Holder");
		Do("click Menu_Restart", "wait 120");
		// Restart destroys the old level holder, which now compares false, and builds a new one.
		Assert.False(level);
		Assert.True(GameObject.Find("Level_1Holder"));
		Assert.Contains("interface: Upgrades(Clone)", Do("key Escape", "wait 30", "click Menu_MainMenu", "wait 40", "show"));
		Assert.False(GameObject.Find("Level_1Holder"));
		// the menu opened during the final animation closes when the level ends
		Do("click StartButton", "wait 80");
		Park(1);
		Park(2);
		Assert.Contains("interface: MissionComplete(Clone)", Do("key Escape", "wait 300", "show"));
		Assert.False(GameObject.Find("InGameMenu(Clone)"));
		Assert.False(TimeManager.isPause);
		Assert.Contains("level: Level_1", Do("click ButtonRestart", "wait 80", "show"));
		// Restarting from MissionComplete must leave no black cover over the game.
		Assert.False(GameObject.Find("BlackForGame(Clone)"));
	}

	[Fact]
	public void SetCameraPanelChangesTheFrontOrBackCameraAndSavesIt() // job 21
	{
		BootPastAd();
		PlayLevel(1);
		// The panel pauses the game and hides the HUD, and the held arrows change the front camera
		// first.
		Do("click HUD_SetCamera", "wait 30", "hold SetCamera_UpArrow 10", "hold SetCamera_ZoomOut 10", "hold SetCamera_LeftArrow 10");
		Assert.True(TimeManager.isPause);
		Assert.False(GameObject.Find("HUD(Clone)"));
		Assert.Equal(new[] { 2.9f, 6.4f, 10, 2, 5, 0 }, Values(), Near);
		Do("click SetCamera_BackCamera", "hold SetCamera_UpArrow 10", "hold SetCamera_ZoomIn 10", "hold SetCamera_RightArrow 10");
		// After BackCamera only the last three values move, so the front values are kept.
		Assert.Equal(new[] { 2.9f, 6.4f, 10, 2.4f, 4.6f, -10 }, Values(), Near);
		Do("click SetCamera_CloseX", "wait 30");
		// Closing saves the values under the truck in use and writes no other truck's key.
		Assert.Equal(Values(), Save.GetCarCamera("Car_1"));
		Assert.False(PlayerPrefs.HasKey("Car_2Camera"));
		Assert.False(GameObject.Find("SetCameraPanel(Clone)"));
		Assert.True(GameObject.Find("HUD(Clone)"));
		Assert.False(TimeManager.isPause);
	}

	[Fact]
	public void FinishedLevelShowsItsScoreAndContinuesToTheMissionList() // job 22
	{
		BootPastAd();
		CommaDecimals();
		PlayLevel(1);
		Park(1);
		Park(2);
		string shown = Do("wait 300", "show");
		Assert.Contains("interface: MissionComplete(Clone)", shown);
		// Show writes a text's line break as backslash-n, so the assert matches it escaped.
		Assert.Contains("text MissionTime: Mission Time:\\n00:0", shown);
		// CommaDecimals runs first, and the cash must still read 30.000 with a dot, between
		// non-digits.
		Assert.Matches("text MissionCoins: Cash: \\D*30\\.000\\D*\n", shown);
		Assert.Contains("text MissionDamage: Damage: 0%", shown);
		Assert.Contains("text MissionMessage: Great job", shown);
		Assert.True(GameObject.Find("MissionStars/3Stele(Clone)"));
		// The analytics event carries the level and its three stars.
		Assert.Contains("LevelComplete:Level_1 3", GA.Events);
		shown = Do("click ButtonContinue", "wait 2", "show");
		Assert.Contains("interface: SelectMissionZone1(Clone)", shown);
		Assert.Contains("text MissionDetailsText_Level: Mission 2", shown);
		// Continuing opens zone 1's list on Mission 2, whose collider is now enabled.
		Assert.True(Find<Collider>("Level_2").enabled);
	}

	[Fact]
	public void ZoneCompleteUnlocksTheNextZoneAndShowsTheZonesStars() // job 23
	{
		BootPastAd();
		CommaDecimals();
		Save.SaveLevelStatus("Level_10", 2, 0);
		// Stored stars of 2 and 1 from earlier levels make the total below: 3 + 2 + 1 = 6.
		Save.SaveLevelCoins("Level_1", 2, 0);
		Save.SaveLevelCoins("Level_5", 1, 0);
		Save.SaveCar("Car_2", 0);
		Save.SaveCarUpgrades("Car_2", 3300, 0);
		Assert.Contains("level: Level_10, truck: Car_2", PlayLevel(10));
		Park(1);
		Park(2);
		// Zone 2 is unlocked only once Continue is pressed on MissionComplete.
		Assert.False(Save.GetZoneStatus("Zone2", 0));
		string shown = Do("wait 300", "click ButtonContinue", "wait 2", "show");
		Assert.Contains("interface: MissionComplete_Level10(Clone)", shown);
		Assert.Contains("text MissionTotalStars: x 6", shown);
		Assert.Matches("text MissionTotalCoins: Cash: \\D*60\\.000\\D*\n", shown);
		Assert.Contains("text MissionMessage: Next Level Unlocked!", shown);
		Assert.True(Save.GetZoneStatus("Zone2", 0));
		Assert.Contains("interface: SelectZone(Clone)", Do("click ButtonContinue", "wait 2", "show"));
		Assert.True(Find<Collider>("Zone2").enabled);
		Assert.False(Find<Collider>("Zone3").enabled);
	}

	[Fact]
	public void MissionFailedSpeaksTheReasonAndRestartsOrContinues() // job 24
	{
		BootPastAd();
		PlayLevel(1);
		string shown = Do("send Car_1 OnCollisionEnter 20", "wait 30", "show");
		Assert.Contains("text Reason: Car was too damaged", shown);
		Assert.Contains("Sounds/Character0_LevelFailed", AudioSource.Played);
		// After a restart the truck is back at damage 100.
		Assert.Contains("level: Level_1, truck: Car_1, damage: 100", Do("click ButtonRestart", "wait 80", "show"));
		Do("send Car_1 OnCollisionEnter 20", "wait 30");
		// After a second failure, Continue leads to the zone 1 mission list.
		Assert.Contains("interface: SelectMissionZone1(Clone)", Do("click ButtonContinue", "wait 2", "show"));
	}

	//*****************************
	// RULES

	[Fact]
	public void StarsGoByTimeAndDamageAndTheBestIsKept() // MissionCompleteManager
	{
		BootPastAd();
		PlayLevel(1);
		// Finish runs the given commands, parks in both spots and returns show after 300 frames.
		string Finish(string before)
		{
			Do(before);
			Park(1);
			Park(2);
			return Do("wait 300", "show");
		}
		// More time costs stars: 6250 frames give 2 stars and 7250 give 1, both with the hurry
		// message.
		Assert.Contains("text MissionMessage: Hurry up next time", Finish("wait 6250"));
		Assert.True(GameObject.Find("2Stele(Clone)"));
		Assert.Equal(2, Save.GetLevelCoins("Level_1", 0));
		Do("click ButtonRestart", "wait 80");
		// A collision with 12 costs one star and gives the damage message instead.
		Assert.Contains("text MissionMessage: Your cargo was \\nvery damaged", Finish("send Car_1 OnCollisionEnter 12"));
		Assert.True(GameObject.Find("2Stele(Clone)"));
		Do("click ButtonRestart", "wait 80");
		Assert.Contains("text MissionMessage: Great job", Finish("wait 1"));
		Assert.True(GameObject.Find("3Stele(Clone)"));
		Assert.Equal(3, Save.GetLevelCoins("Level_1", 0));
		// Total coins are 3 after a 2-star run and a 3-star run, not 5, because the level keeps
		// its best and the total follows it.
		Assert.Equal(3, Save.GetCoins(0));
		Do("click ButtonRestart", "wait 80");
		Assert.Contains("text MissionMessage: Hurry up next time", Finish("wait 7250"));
		Assert.True(GameObject.Find("1Stele(Clone)"));
		// A worse run later changes neither the level's best nor the total.
		Assert.Equal(3, Save.GetLevelCoins("Level_1", 0));
		Assert.Equal(3, Save.GetCoins(0));
	}

	[Fact]
	public void LastLevelUnlocksNothingAndEndsTheGame() // MissionCompleteManager, LevelCompleteManager
	{
		BootPastAd();
		Save.SaveZoneStatus("Zone3", true, 0);
		Save.SaveLevelStatus("Level_30", 2, 0);
		Save.SaveCar("Car_6", 0);
		Save.SaveCarUpgrades("Car_6", 3333, 0);
		PlayLevel(30);
		Park(1);
		Park(2);
		string shown = Do("wait 300", "click ButtonContinue", "wait 2", "show");
		// Status 2 becomes 1 after the win, and no key is written for a level 31.
		Assert.Equal(1, Save.GetLevelStatus("Level_30", 0));
		Assert.False(PlayerPrefs.HasKey("Level_31Status"));
		Assert.Contains("interface: MissionComplete_Level30(Clone)", shown);
		Assert.Contains("text MissionMessage: Congratulations!", shown);
		Assert.Contains("interface: GameComplete(Clone)", Do("click ButtonContinue", "wait 2", "show"));
		// GameComplete returns to the title screen on a click on BG.
		Assert.Contains("interface: TitleScreen(Clone)", Do("click BG", "wait 2", "show"));
	}

	[Fact]
	public void SavedCameraStartsTheNextRunFrontAndBack() // Car.SetCameraProperties
	{
		BootPastAd();
		PlayLevel(1);
		// Defaults are 2.5, 6 and 0 in front and 2, 5 and 0 behind, and they are already saved on
		// the first run.
		Assert.Equal(new[] { 2.5f, 6, 0, 2, 5, 0 }, Values());
		Assert.Equal(Values(), Save.GetCarCamera("Car_1"));
		Do("click HUD_SetCamera", "wait 30", "hold SetCamera_UpArrow 5", "click SetCamera_BackCamera", "hold SetCamera_ZoomIn 5", "hold SetCamera_RightArrow 5", "click SetCamera_CloseX", "wait 30");
		Assert.Empty(Engine.Errors);
		BootPastAd();
		PlayLevel(1);
		// After a reboot the saved camera is loaded: five held frames give 2.7 in front, and 4.8
		// and -5 behind.
		Assert.Equal(new[] { 2.7f, 6, 0, 2, 4.8f, -5 }, Values(), Near);
	}
}
