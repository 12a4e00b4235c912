// The menu jobs (JOBS.md 2-12, 25-31), each played through the example host as a player plays it.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// What the menu and rule tests share: the screens reached by host commands, progress set by SaveManager.
public abstract class Menus : Play
{
	/// <summary>
	/// A getter runs on every access, so each use of Save reads whatever
	/// ProjectReferences.SaveManagerRef holds at that moment instead of a copy taken when the test
	/// began.
	/// </summary>
	protected static SaveManager Save { get { return ProjectReferences.SaveManagerRef; } }

	// the Debug.Log lines from now on, still printed
	protected static List<string> Logged()
	{
		// The lambda captures this list, so every line printed by later Do calls lands in it.
		// Because Engine.Output is assigned rather than added to, a second call to Logged takes
		// the output away from the first list.
		List<string> lines = new List<string>();
		Engine.Output = line => { lines.Add(line); Console.WriteLine(line); };
		return lines;
	}

	protected static string Texture(string name)
	{
		// The name includes its folder, so a locked zone compares as "ZoneMap/Zone3_Locked" and
		// not as a bare file name.
		return Find<Renderer>(name).material.mainTexture.name;
	}

	// a child, active or not
	protected static GameObject Child(string parent, string name)
	{
		// GameObject.Find looks up the parent by name across the scene, and FindChild then looks
		// only beneath that parent's transform for the child.
		return GameObject.Find(parent).transform.FindChild(name).gameObject;
	}

	// the host started again on the same prefs, once the last run has logged no exception
	protected void Restart(bool touchDevice = false)
	{
		Assert.Empty(Engine.Errors);
		// Passing true boots the host as a touch device, which the button-feedback test needs
		// before it sends touch commands.
		BootPastAd(touchDevice);
	}

	// levels 1..last played by profile 0
	protected static void Played(int last)
	{
		// Each level of profile 0 is given status 1. For example, last = 3 marks Level_1, Level_2
		// and Level_3, and last = 0 marks nothing.
		for (int i = 1; i <= last; i++)
			Save.SaveLevelStatus("Level_" + i, 1, 0);
	}

	// the Upgrades screen of a Zone1 level (the zone visited: Level_2 played)
	protected string Upgrades(string level)
	{
		// The path has one StartButton click, after the level, so it skips the story screen. Every
		// caller here first calls Played with 2 or more, so that Zone1 opens the mission list
		// directly.
		return Do("click PlayButton", "click Profile0", "click Zone1", "click " + level, "click StartButton", "wait 2", "show");
	}
}

/// <summary>
/// Each test starts with Boot or BootPastAd. It then drives the host mostly through Do command
/// strings and SaveManager calls, and checks the text returned by show, scene objects and saved
/// progress.
/// </summary>
public class MenuTests : Menus
{
	//*****************************
	// 2 FULL-SCREEN AD
	[Fact]
	public void FullScreenAdIsLockedTenSecondsAndItsOfflinePictureOpensTheStore()
	{
		// Boot, not BootPastAd, leaves the full-screen ad up for this test to check.
		Boot();
		// The log is taken before the touch so that the OpenURL from the ad picture is caught.
		List<string> log = Logged();
		Do("touch Picture 400 240 Began", "release");
		Assert.Contains("OpenURL " + AdsSettings.OfflineLink, log);
		// Judging by the loading test, where wait 100 moves HUD_Time by two seconds, one wait unit
		// is a frame of 1/50 s. So 250 frames is 5 s, still inside the lock, and the corner click
		// has no effect.
		string shown = Do("wait 250", "mouse 10 470", "click", "show");
		Assert.Contains("full-screen ad: locked", shown);
		Assert.Contains("banner: Tablets_IAB_MRect_300x250 Middle_Centered", shown);
		// 250 + 260 = 510 frames, or 10.2 s, which is past the ten-second lock, so the close
		// button now shows at the pointer.
		Assert.Contains("full-screen ad: close button", Do("wait 260", "show"));
		// The pointer is still at 10,470, so this click hits the close button.
		shown = Do("click", "show");
		Assert.DoesNotContain("full-screen ad", shown);
		Assert.Contains("banner: none", shown);
		Played(2);
		Upgrades("Level_1");
		// Wait 102 covers the level load (2 + 100 frames in the loading test). Each parking
		// trigger is followed by the end of its demo animation before the next parking is entered.
		shown = Do("click StartButton", "wait 102", "send Parking_1 OnTriggerEnter CarBody", "wait 2", "send DemoAnimation(Clone) AnimationComplete",
			"send Parking_2 OnTriggerEnter CarBody", "wait 2", "send DemoAnimation(Clone) AnimationComplete", "wait 350", "show");
		// (.*\n)* lets any lines sit between the two, but the banner line must come after the
		// MissionComplete line.
		Assert.Matches("interface: MissionComplete\\(Clone\\)\n(.*\n)*banner: Tablets_IAB_MRect_300x250 Middle_Centered", shown);
		// The end-of-level banner uses the same MRect layout as the preloader banner, so only its
		// Id tells the two apart.
		Assert.Equal(AdsSettings.bannerEndLevel, AdmobAd.Instance().Id);
	}

	//*****************************
	// 3 AD TEST BUTTONS
	[Fact]
	public void AdTestButtonsAskTheAdService()
	{
		BootPastAd();
		Assert.Contains("banner: Universal_Banner_320x50 Top_Centered", Do("mouse 220 350", "click", "show"));
		Assert.Contains("banner: none", Do("mouse 360 350", "click", "show"));
		Do("mouse 70 250", "click");
		// The interstitial button shows no banner, so the request count is checked instead.
		Assert.Equal(1, AdmobAd.Instance().InterstitialsRequested);
		Assert.Contains("banner: Tablets_IAB_MRect_300x250 Middle_Centered", Do("mouse 70 350", "click", "show"));
		// The Id identifies this MRect banner as the preloader one.
		Assert.Equal(AdsSettings.bannerPreloader, AdmobAd.Instance().Id);
	}

	//*****************************
	// 4 TITLE SCREEN
	[Fact]
	public void TitleButtonsOpenTheirScreensAndTheExitDialogQuits()
	{
		BootPastAd();
		Transform camera = ProjectReferences.MainCameraRef.transform, rightSide = GameObject.Find("RightSide1").transform;
		// tan 30° times the depth of RightSide1 gives the half-height of the view at that depth
		// for a 60° vertical field. Times the aspect ratio, that is the half-width. For example,
		// at depth 10 the edge is 5.774, so x is 9.62 at 800×480 and 7.70 at 1024×768.
		float edge = Mathf.Tan(30 * Mathf.Deg2Rad) * camera.InverseTransformPoint(rightSide.position).z;
		Assert.Equal(edge * 800 / 480, camera.InverseTransformPoint(rightSide.position).x, 3);
		Screen.width = 1024;
		Screen.height = 768;
		// One frame lets the layout follow the new screen size.
		Do("wait 1");
		Assert.Equal(edge * 1024 / 768, camera.InverseTransformPoint(rightSide.position).x, 3);
		Assert.Contains("interface: CharacterSelect(Clone)", Do("click PlayButton", "wait 2", "show"));
		// Each button leaves the title screen, so the host is restarted to reach the title again.
		Restart();
		Assert.Contains("interface: TestDrive(Clone)", Do("click TestDriveButton", "wait 2", "show"));
		Restart();
		Assert.Contains("interface: Options(Clone)", Do("click OptionsButton", "wait 2", "show"));
		Restart();
		Do("key Home", "wait 1");
		Assert.True(GameObject.Find("ExitConfirmation(Clone)"));
		// Thirty frames let the dialog finish closing before it is looked for.
		Do("key Escape", "wait 30");
		Assert.False(GameObject.Find("ExitConfirmation(Clone)"));
		Do("key Menu", "wait 1");
		Assert.True(GameObject.Find("ExitConfirmation(Clone)"));
		Assert.False(Engine.QuitRequested);
		// In this dialog Menu_Buy is the confirming button, as it is in the upgrade and reset
		// dialogs.
		Do("click Menu_Buy");
		Assert.True(Engine.QuitRequested);
	}

	//*****************************
	// 5 CHOOSE A PROFILE
	[Fact]
	public void ProfileOpensTheZonesAndBackReturnsToTitle()
	{
		BootPastAd();
		// PlayButton and Back run in the same Do call, so Back is clicked on the profile screen
		// with no wait in between.
		Assert.Contains("interface: TitleScreen(Clone)", Do("click PlayButton", "click Back", "wait 2", "show"));
		Assert.Contains("interface: SelectZone(Clone)", Do("click PlayButton", "click Profile2", "wait 2", "show"));
		Assert.Equal(2, ProjectReferences.currentProfile);
	}

	//*****************************
	// 6 CHOOSE A ZONE
	[Fact]
	public void LockedZonesRefuseClicksAndTheFirstVisitTellsTheStory()
	{
		BootPastAd();
		Do("click PlayButton", "click Profile0", "wait 2");
		// With its collider off, Zone3 takes no click, so the click below leaves SelectZone on
		// screen.
		Assert.False(Find<Collider>("Zone3").enabled);
		Assert.Equal("ZoneMap/Zone3_Locked", Texture("Zone3"));
		Assert.Equal("ZoneMap/Zone2_Locked", Texture("Zone2"));
		Assert.True(Find<Collider>("Zone1").enabled);
		Assert.Contains("interface: SelectZone(Clone)", Do("click Zone3", "wait 2", "show"));
		Assert.Contains("interface: CharacterSelect(Clone)", Do("click SelectZoneBack", "wait 2", "show"));
		// No level of profile 0 is played, so Zone1 opens the story screen first.
		Assert.Contains("interface: StoryScreen(Clone)", Do("click Profile0", "click Zone1", "wait 2", "show"));
	}

	//*****************************
	// 7 ZONE STORY
	[Fact]
	public void StoryShowsTheBossAndWrappedTextThenTheMissions()
	{
		BootPastAd();
		string shown = Do("click PlayButton", "click Profile0", "click Zone1", "wait 2", "show");
		Assert.Contains("text StoryTextTitle: Build a House", shown);
		Assert.Equal("Boss/boss-1", Texture("Boss"));
		string[] lines = Find<TextMesh>("StoryText").text.Split('\n');
		Assert.True(lines.Length > 4);
		// Every line must stay within 50 characters; the line itself is passed as the failure
		// message.
		Assert.All(lines, line => Assert.True(line.Length <= 50, line));
		Assert.StartsWith("Howdy! Here,", lines[0]);
		Assert.Contains("interface: SelectZone(Clone)", Do("click Back", "wait 2", "show"));
		// Still nothing is played, so Zone1 opens the story again, and its StartButton leads on to
		// the mission list.
		Assert.Contains("interface: SelectMissionZone1(Clone)", Do("click Zone1", "click StartButton", "wait 2", "show"));
	}

	//*****************************
	// 8 MISSION LIST
	[Fact]
	public void MissionListShowsStatusesStarsAndStartSavesTheChoice()
	{
		BootPastAd();
		Played(3);
		// Coins of 3 and 1 become the 3Stele and 1Stele star children. Level_3 gets no coins, so
		// it has no child.
		Save.SaveLevelCoins("Level_1", 3, 0);
		Save.SaveLevelCoins("Level_2", 1, 0);
		string shown = Do("click PlayButton", "click Profile0", "click Zone1", "wait 2", "show");
		Assert.Contains("text MissionDetailsText_Level: Mission 1", shown);
		Assert.Contains("text MissionDetailsText_Instruction: Deliver the cement", shown);
		Assert.True(Child("Level_1", "3Stele(Clone)"));
		Assert.True(Child("Level_2", "1Stele(Clone)"));
		Assert.Equal(0, GameObject.Find("Level_3").transform.childCount);
		// Mission_2 marks the selected level (Level_1 at first), Mission_1 a played one and
		// Mission_0 a locked one, whose collider is off.
		Assert.Equal("Mission/Mission_2", Texture("Level_1"));
		Assert.Equal("Mission/Mission_1", Texture("Level_3"));
		Assert.Equal("Mission/Mission_0", Texture("Level_4"));
		Assert.False(Find<Collider>("Level_4").enabled);
		shown = Do("click Level_3", "show");
		Assert.Contains("text MissionDetailsText_Level: Mission 3", shown);
		// The doubled backslash matches a backslash followed by n in the shown text, not a line
		// break.
		Assert.Contains("text MissionDetailsText_Instruction: Deliver all the \\ncargo", shown);
		Assert.Equal("Mission/Mission_1", Texture("Level_1"));
		Assert.Equal("Mission/Mission_2", Texture("Level_3"));
		Assert.Contains("interface: SelectZone(Clone)", Do("click Back", "wait 2", "show"));
		Assert.Contains("interface: Upgrades(Clone)", Do("click Zone1", "click Level_3", "click StartButton", "wait 2", "show"));
		// Starting Level_3 saves status 2 for it, and Level_1 returns to status 1.
		Assert.Equal(2, Save.GetLevelStatus("Level_3", 0));
		Assert.Equal(1, Save.GetLevelStatus("Level_1", 0));
	}

	//*****************************
	// 9 UPGRADES SCREEN
	[Fact]
	public void UpgradesShowTheTruckCashMissionAndLockedTrucks()
	{
		BootPastAd();
		Played(4);
		Save.SaveCoins(5, 0);
		// After CommaDecimals the thousands separator is expected to be a dot. \D* accepts any
		// currency sign around the amount. Five coins show as 50.000, that is 10,000 cash per
		// coin.
		CommaDecimals();
		string shown = Upgrades("Level_2");
		Assert.Contains("text SelectedCarText: Mini Pick-up Truck", shown);
		Assert.Matches("text UpgradesMoneyText: Cash: \\D*50\\.000\\D*\n", shown);
		Assert.Contains("text MissionDetailsText: Mini Pick-up Truck \\nwith upgrade 1", shown);
		Assert.Equal("Upgrades/Upgrade0", Texture("Upgrade_1"));
		Assert.False(Find<Collider>("Upgrade_1").enabled);
		Assert.False(Child("Upgrade_1", "Available_1").activeSelf);
		Assert.Equal("Upgrades/Upgrade1", Texture("Upgrade_4"));
		Assert.True(Find<Collider>("Upgrade_4").enabled);
		Assert.True(Child("Upgrade_4", "Available_4").activeSelf);
		// The arrow stands on the one upgrade that can be bought.
		Assert.Equal(GameObject.Find("Upgrade_4").transform.position, GameObject.Find("Sageata").transform.position);
		// StartButton stays hidden until an upgrade is bought; the buy test shows it active after
		// the purchase.
		Assert.False(Child("Upgrades(Clone)", "StartButton").activeSelf);
		Assert.False(GameObject.Find("LockedCars"));
		Assert.Contains("text SelectedCarText: Heavy Duty Pick-up Truck", Do("click UpgradePreviewRight", "show"));
		Assert.True(GameObject.Find("PresentationCar_2"));
		Assert.False(GameObject.Find("PresentationCar_1"));
		Assert.True(GameObject.Find("LockedCars"));
		// Two steps left from the Heavy Duty truck pass the Mini truck and wrap to the Big
		// American Wheeler, so the list is circular.
		Assert.Contains("text SelectedCarText: Big American Wheeler Truck", Do("click UpgradePreviewLeft", "click UpgradePreviewLeft", "show"));
		Assert.Contains("text SelectedCarText: Mini Pick-up Truck", Do("click UpgradePreviewRight", "show"));
		Assert.False(GameObject.Find("LockedCars"));
		Assert.Contains("interface: SelectMissionZone1(Clone)", Do("click Back", "wait 2", "show"));
	}

	//*****************************
	// 10 BUY AN UPGRADE
	[Fact]
	public void UpgradeIsBoughtWithCashAndRefusedWithout()
	{
		BootPastAd();
		Played(2);
		Save.SaveCoins(1, 0);
		Upgrades("Level_2");
		Assert.Contains("text UpgradeMessage: Buy upgrade 1\\nfor $10,000?", Do("click Upgrade_4", "wait 1", "show"));
		// The upgrades screen stops taking input while the dialog is open, and is checked as
		// enabled again at the end of the buy test.
		Assert.False(Find<UpgradesManager>("Upgrades(Clone)").enabled);
		string shown = Do("click Menu_Buy", "wait 30", "show");
		Assert.DoesNotContain("UpgradeMessage", shown);
		// The one coin paid the $10,000 price exactly, leaving 0.
		Assert.Matches("Cash: \\D*0\n", shown);
		Assert.Equal(0, Save.GetCoins(0));
		Assert.Equal(3110, Save.GetCarUpgrades("Car_1", 0));
		Assert.Equal("Upgrades/Upgrade3", Texture("Upgrade_4"));
		Assert.False(Find<Collider>("Upgrade_4").enabled);
		Assert.True(Child("Upgrades(Clone)", "StartButton").activeSelf);
		// With 0 coins the dialog stays open and changes its message rather than buying.
		Assert.Contains("text UpgradeMessage: Not enough cash\\nfor this upgrade", Do("click Upgrade_3", "wait 1", "click Menu_Buy", "show"));
		Assert.DoesNotContain("UpgradeMessage", Do("click Menu_Back", "wait 30", "show"));
		// The refused purchase leaves the saved upgrades unchanged.
		Assert.Equal(3110, Save.GetCarUpgrades("Car_1", 0));
		Assert.True(Find<UpgradesManager>("Upgrades(Clone)").enabled);
	}

	//*****************************
	// 11 SHARE POPUP
	[Fact]
	public void SharePopupOpensStoreLinksAndBackRestoresTheScreenBehind()
	{
		BootPastAd();
		Played(2);
		Upgrades("Level_1");
		// Logging starts after the screen is reached, so only the popup's links are compared.
		List<string> log = Logged();
		Do("click ShopButton", "wait 1");
		Assert.True(GameObject.Find("FbAvailable"));
		Assert.False(GameObject.Find("FbNotAvailable"));
		Do("click drag", "click scratch");
		// Exactly two OpenURL lines are expected, in the order the two buttons were clicked.
		Assert.Equal(new[] { "OpenURL market://details?id=com.example.promogame1", "OpenURL market://details?id=com.example.promogame2" }, log.FindAll(line => line.StartsWith("OpenURL")));
		Do("click Menu_Back", "wait 30");
		Assert.False(GameObject.Find("FacebookNotAvailable(Clone)"));
		// After the popup closes, the Upgrades screen behind it answers clicks again.
		Assert.Contains("text SelectedCarText: Heavy Duty Pick-up Truck", Do("click UpgradePreviewRight", "show"));
		// Escape opens the in-game menu during the level, and Menu_Shop opens the popup from
		// there.
		Do("click UpgradePreviewLeft", "click StartButton", "wait 102", "key Escape", "wait 30", "click Menu_Shop", "wait 1");
		Transform menu = GameObject.Find("InGameMenu(Clone)").transform;
		// The in-game menu sits at z 0 while the popup is up, and is checked at z 1.2 once the
		// popup closes.
		Assert.Equal(0f, menu.localPosition.z);
		Assert.True(GameObject.Find("FacebookNotAvailable(Clone)"));
		Do("click Menu_Back", "wait 30");
		Assert.False(GameObject.Find("FacebookNotAvailable(Clone)"));
		Assert.Equal(new Vector3(0, 0, 1.2f), menu.localPosition);
	}

	//*****************************
	// 12 LOADING A LEVEL
	[Fact]
	public void StartLoadsTheLevelUnderTheCover()
	{
		BootPastAd();
		Played(2);
		Upgrades("Level_1");
		string shown = Do("click StartButton", "wait 2", "show");
		Assert.Contains("interface: LoadingScreen(Clone)", shown);
		Assert.Contains("banner: Universal_Banner_320x50 Bottom_Centered", shown);
		// One of three loading pictures is accepted.
		Assert.Matches("^Loading/Loading_[012]$", Texture("LoadingScreen(Clone)"));
		Assert.True(GameObject.Find("BlackForInterfaces(Clone)"));
		Assert.Equal("Car_1", Save.GetCar(0));
		// A further 100 frames finish the load. The banner and the black cover are then gone, and
		// the HUD is up.
		shown = Do("wait 100", "show");
		Assert.Contains("level: Level_1, truck: Car_1, damage: 100", shown);
		Assert.Contains("banner: none", shown);
		Assert.True(GameObject.Find("Level_1Holder"));
		Assert.True(GameObject.Find("HUD(Clone)"));
		Assert.False(GameObject.Find("BlackForInterfaces(Clone)"));
		Assert.Contains("text HUD_Time: 00:00", shown);
		// 100 frames at 50 FPS advance the clock two seconds.
		Assert.Contains("text HUD_Time: 00:02", Do("wait 100", "show"));
		Transform truck = ProjectReferences.currentLoadedCar.transform;
		Assert.Same(truck, Find<CameraManager>("Main Camera").target);
		// The camera must be within 0.1 of the truck's position offset by (0, 2.5, -6).
		Assert.True((truck.position + new Vector3(0, 2.5f, -6) - ProjectReferences.MainCameraRef.transform.position).magnitude < 0.1f);
	}

	//*****************************
	// 25 TEST DRIVE
	[Fact]
	public void TestDriveTurntableChoosesTheTruckOfLevelZero()
	{
		BootPastAd();
		Do("click TestDriveButton", "wait 2");
		Assert.True(GameObject.Find("Truck_1"));
		Do("click UpgradePreviewRight");
		Assert.True(GameObject.Find("Truck_2"));
		Assert.False(GameObject.Find("Truck_1"));
		Assert.Contains("interface: TitleScreen(Clone)", Do("click Back", "wait 2", "show"));
		// Returning from the title resets the preview to Truck_1, so one step left wraps to
		// Truck_6.
		Do("click TestDriveButton", "click UpgradePreviewLeft");
		Assert.True(GameObject.Find("Truck_6"));
		Assert.False(GameObject.Find("Truck_1"));
		Assert.Contains("level: Level_0, truck: Car_6", Do("click StartButton", "wait 110", "show"));
		// Level_0 keeps only the parking area of the chosen truck.
		Assert.Equal(1, GameObject.Find("Parcari").transform.childCount);
		Assert.True(GameObject.Find("Parcari_Car_6"));
		Assert.True(GameObject.Find("Upgrade4trailer"));
		Assert.True(GameObject.Find("Instructions(Clone)"));
		Assert.False(GameObject.Find("HUD(Clone)"));
		// The instructions cover the level until Menu_Back closes them; only then does the HUD
		// appear.
		Do("click Menu_Back", "wait 1");
		Assert.False(GameObject.Find("Instructions(Clone)"));
		Assert.True(GameObject.Find("HUD(Clone)"));
		// Main Menu from a test drive leads back to the TestDrive screen with Truck_1 again.
		Assert.Contains("interface: TestDrive(Clone)", Do("key Escape", "wait 30", "click Menu_MainMenu", "wait 40", "show"));
		Assert.True(GameObject.Find("Truck_1"));
	}

	//*****************************
	// 26 OPTIONS
	[Fact]
	public void OptionsSwitchSoundsOpenPagesAndResetProgress()
	{
		BootPastAd();
		Save.SaveCoins(9, 0);
		Do("click OptionsButton", "wait 2");
		Assert.Equal("Buttons/Music_On", Texture("MusicButton"));
		// Moving the pointer to 0,0 takes it off the buttons, so their plain off textures show
		// instead of hover ones.
		Do("click MusicButton", "click FxButton", "mouse 0 0", "wait 1");
		Assert.False(Save.GetMusicState());
		Assert.False(Save.GetFxState());
		Assert.Equal("Buttons/Music_Off", Texture("MusicButton"));
		Assert.Equal("Buttons/Fx_Off", Texture("FxButton"));
		Assert.Contains("interface: OptionsCredits(Clone)", Do("click CreditsButton", "wait 2", "show"));
		Assert.Contains("interface: Options(Clone)", Do("click Back", "wait 2", "show"));
		Assert.Contains("interface: OptionsPrivacy(Clone)", Do("click PrivacyButton", "wait 2", "show"));
		Assert.Contains("interface: Options(Clone)", Do("key Escape", "wait 2", "show"));
		// Menu_Buy confirms the reset, which takes the 9 coins back to 0.
		Do("click ResetButton", "wait 1", "click Menu_Buy", "wait 30");
		Assert.Equal(0, Save.GetCoins(0));
		Assert.False(GameObject.Find("ResetConfirmation(Clone)"));
		Assert.Contains("interface: TitleScreen(Clone)", Do("click Back", "wait 2", "show"));
	}

	//*****************************
	// 27 SHOP
	[Fact]
	public void ShopButtonsAddCash()
	{
		BootPastAd();
		Played(2);
		Upgrades("Level_1");
		// The flag is set directly, and the wait that follows lets the shop come up over the
		// Upgrades screen.
		ProjectReferences.showShop = true;
		Do("wait 2", "click BuyButton1", "click BuyButton2", "click BuyButton3", "click BuyButton4", "click BuyButton5");
		Assert.Equal(71, Save.GetCoins(0));
		// Buttons 1 to 5 together add 71 coins; button 6 adds 100 more.
		Do("click BuyButton6");
		Assert.Equal(171, Save.GetCoins(0));
		// 171 coins show as 1,710,000, at 10,000 cash each and with comma separators, since
		// CommaDecimals is not called here.
		Assert.Matches("interface: Upgrades\\(Clone\\)\n(.*\n)*text UpgradesMoneyText: Cash: \\D*1,710,000\n", Do("click Back", "wait 2", "show"));
	}

	//*****************************
	// 28 BUTTON FEEDBACK
	[Fact]
	public void ButtonsChangeTextureAndGrowUnderThePointer()
	{
		BootPastAd();
		// The pointer stays where it clicked, so after 10 frames the arrow is still under it.
		Do("click TestDriveButton", "click UpgradePreviewRight", "wait 10");
		Assert.Equal("Buttons/UpgradePreviewRight_Hover", Texture("UpgradePreviewRight"));
		Assert.Equal(1.1f, GameObject.Find("UpgradePreviewRight").transform.localScale.x, 3);
		Do("mouse 0 0", "wait 10");
		Assert.Equal("Buttons/UpgradePreviewRight", Texture("UpgradePreviewRight"));
		Assert.Equal(1f, GameObject.Find("UpgradePreviewRight").transform.localScale.x, 3);
		Restart(true);
		// The Back touch begins but is never released, so Back is held in its pressed state.
		Do("touch TestDriveButton 100 100 Began", "release", "wait 2", "touch Back 100 100 Began", "wait 10");
		Assert.Equal("Buttons/Back_Click", Texture("Back"));
		Assert.Equal(1.1f, GameObject.Find("Back").transform.localScale.y, 3);
	}

	//*****************************
	// 29 TITLE PARALLAX
	[Fact]
	public void TiltTurnsTheTitleBackgroundWithinFiveDegrees()
	{
		BootPastAd();
		Transform background = GameObject.Find("TitleBackground").transform;
		// At 300 frames the background has reached between 4.9° and 5° on both axes.
		Do("tilt 0.5 -0.5 0", "wait 300");
		Assert.InRange(background.localEulerAngles.x, 4.9f, 5f);
		Assert.InRange(background.localEulerAngles.y, 4.9f, 5f);
		Do("tilt -0.5 0 0", "wait 600");
		// The Euler angles read 0 to 360, so 355 stands for -5°, the other limit.
		Assert.InRange(background.localEulerAngles.x, 355f, 355.1f);
		Assert.InRange(background.localEulerAngles.y, 355f, 355.1f);
	}

	//*****************************
	// 30 FPS OVERLAY
	[Fact]
	public void FpsOverlayShowsTheHostsFrameRate()
	{
		Boot();
		Do("wait 30");
		// The host runs at 50 frames per second, which also gives the frame length used by the
		// waits in the other tests.
		Assert.Equal("50.00 FPS", HUDFPS.displayFPS);
	}

	//*****************************
	// 31 RENDER QUEUE
	[Fact]
	public void RenderQueuesAreSetOnTheObjectsOwnMaterials()
	{
		Boot();
		Renderer cover = Find<Renderer>("SceneCover");
		// Two fresh materials replace whatever the cover had, so only the script can set their
		// queues.
		cover.materials = new[] { new Material(), new Material() };
		SetRenderQueueNotShared script = cover.gameObject.AddComponent<SetRenderQueueNotShared>();
		script.queue = 3000;
		script.queues = new[] { 3100, 3200 };
		Do("wait 1");
		// Each material takes the entry of queues at its own index, and the single queue value of
		// 3000 is not used.
		Assert.Equal(new[] { 3100, 3200 }, System.Array.ConvertAll(cover.materials, m => m.renderQueue));
	}
}
