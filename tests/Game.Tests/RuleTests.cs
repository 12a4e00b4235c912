// The rules the menu jobs rest on (issues 3 and 13), related cases grouped.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test boots the game, seeds progress straight through Save, drives the menus by host
/// commands, then checks the printed screen, scene objects or saved values; Play.Dispose fails any
/// test that leaves engine errors.
/// </summary>
public class RuleTests : Menus
{
	//*****************************
	// UPGRADES: ONE AFTER THE OTHER FROM Upgrade_4, AT EACH TRUCK'S PRICES, NOT ON A LOCKED TRUCK
	[Fact]
	public void UpgradesAreBoughtInOrderAtEachTrucksPrices()
	{
		BootPastAd();
		Played(2);
		// Profile 0 gets 100 coins, and each coin shows as $10,000 in the purchase text, which is
		// why the loop below subtracts the bare price from cash.
		Save.SaveCoins(100, 0);
		Upgrades("Level_1");
		// At this progress the next truck is still locked, so clicking its first upgrade must not
		// open a confirmation.
		Do("click UpgradePreviewRight", "click Upgrade_4", "wait 1");
		Assert.False(GameObject.Find("UpgradeConfirmation(Clone)"));
		Played(29);
		Do("click Back", "click StartButton", "wait 2");
		Assert.Contains("for $30,000?", Do("click Upgrade_3", "wait 1", "show"));
		// The 30 waits let the purchase popup finish before the saved upgrade value is read.
		Do("click Menu_Buy", "wait 30");
		Assert.Equal(1110, Save.GetCarUpgrades("Car_1", 0));
		// prices[car] lists the coin cost of each upgrade bought on truck car+1, in click order
		// from Upgrade_4 down; bought is the value saved for that truck once they are all bought.
		int[][] prices = { new[] { 1, 3, 5 }, new[] { 5, 8 }, new[] { 5, 8 }, new[] { 3, 3, 4, 5 }, new[] { 3, 3, 4, 6 }, new[] { 4, 5, 6, 6 } };
		int[] bought = { 3330, 3300, 3300, 3333, 3333, 3333 };
		int cash = 100;
		for (int car = 0; car < 6; car++)
		{
			for (int i = 0; i < prices[car].Length; i++)
			{
				// For example, car 0 and i 0 click Upgrade_4, expect "for $10,000?", and cash
				// drops from 100 to 99.
				Assert.Contains("for $" + prices[car][i] + "0,000?", Do("click Upgrade_" + (4 - i), "wait 1", "show"));
				Do("click Menu_Buy", "wait 30");
				cash -= prices[car][i];
				Assert.Equal(cash, Save.GetCoins(0));
			}
			Assert.Equal(bought[car], Save.GetCarUpgrades("Car_" + (car + 1), 0));
			// Moving the preview right keeps the shown truck in step with car, so the next pass
			// reads Car_2, then Car_3, and so on.
			Do("click UpgradePreviewRight");
		}
	}

	//*****************************
	// MISSION TEXT: THE TRUCK AND THE UPGRADES A LEVEL ASKS FOR, AND START ONLY WITH THEM
	[Fact]
	public void MissionTextNamesTheTruckAndUpgradesThatStartNeeds()
	{
		BootPastAd();
		Played(6);
		Save.SaveCarUpgrades("Car_1", 3310, 0);
		Assert.Contains("text MissionDetailsText: Mini Pick-up Truck \\nwith no upgrades", Upgrades("Level_1"));
		// Level_1 asks for Car_1 with no upgrades, so start is shown; Level_5 asks for upgrade 3
		// and hides it.
		Assert.True(Child("Upgrades(Clone)", "StartButton").activeSelf);
		Assert.Contains("text MissionDetailsText: Mini Pick-up Truck \\nwith upgrade 3", Do("click Back", "click Level_5", "click StartButton", "wait 2", "show"));
		Assert.False(Child("Upgrades(Clone)", "StartButton").activeSelf);
		Assert.Contains("text MissionDetailsText: Heavy Duty Pick-up Truck \\nwith no upgrades", Do("click Back", "click Level_6", "click StartButton", "wait 2", "show"));
		Assert.False(Child("Upgrades(Clone)", "StartButton").activeSelf);
		// Level_6 names the next truck, so start returns only once the preview shows that truck.
		Do("click UpgradePreviewRight");
		Assert.True(Child("Upgrades(Clone)", "StartButton").activeSelf);
		Played(30);
		// Opening zones 2 and 3 for profile 0 makes Level_18 and Level_30 reachable through their
		// zone buttons.
		Save.SaveZoneStatus("Zone2", true, 0);
		Save.SaveZoneStatus("Zone3", true, 0);
		Assert.Contains("text MissionDetailsText: Trailer Truck \\nwith upgrade 2", Do("click Back", "click Back", "click Zone2", "click Level_18", "click StartButton", "wait 2", "show"));
		Assert.Contains("text MissionDetailsText: Big American Wheeler Truck \\nwith upgrade 4", Do("click Back", "click Back", "click Zone3", "click Level_30", "click StartButton", "wait 2", "show"));
	}

	//*****************************
	// SHARING AGAIN: TWELVE HOURS AFTER THE LAST SHARE
	[Fact]
	public void ShareWaitsTwelveHoursFromTheLastShare()
	{
		BootPastAd();
		Assert.Equal("ShowFacebook", Save.GetTimeDifference());
		// sysString holds the last share time as DateTime.ToBinary text; three hours ago leaves
		// just under nine hours, so the remaining time reads 08:59:5x once a few seconds have run.
		PlayerPrefs.SetString("sysString", DateTime.Now.AddHours(-3).ToBinary().ToString());
		Assert.StartsWith("08:59:5", Save.GetTimeDifference());
		PlayerPrefs.SetString("sysString", DateTime.Now.AddHours(-12).ToBinary().ToString());
		Assert.Equal("ShowFacebook", Save.GetTimeDifference());
		PlayerPrefs.SetString("sysString", DateTime.Now.AddHours(-49).ToBinary().ToString());
		Assert.Equal("ShowFacebook", Save.GetTimeDifference());
		// SaveTime stamps the share as now, so the shop then shows just under twelve hours and
		// hides FbAvailable.
		Save.SaveTime();
		Played(2);
		Upgrades("Level_1");
		Assert.Matches("text Menu_Wait: You have to wait 11:59:5\\d hours to share again\n", Do("click ShopButton", "wait 1", "show"));
		Assert.False(GameObject.Find("FbAvailable"));
	}

	//*****************************
	// THE FULL-SCREEN AD: LOCKED FOR ITS TIME, ONCE ON THE TITLE, NO OFFLINE PICTURE ONLINE
	[Fact]
	public void AdOverlayStaysLockedForItsTimeOnly()
	{
		Boot();
		// A click on the close spot after 497 waits keeps the ad, and the same click two waits
		// later removes it.
		Assert.Contains("banner: Tablets_IAB_MRect_300x250", Do("mouse 10 470", "wait 497", "click", "show"));
		Assert.Contains("banner: none", Do("wait 2", "click", "show"));
		// Going back to the title does not bring the ad again, even after 600 waits.
		Assert.DoesNotContain("MRect", Do("click PlayButton", "click Back", "wait 600", "show"));
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// With the host now online, tapping Picture must log no OpenURL line.
		List<string> log = Logged();
		Do("mouse 70 350", "click", "touch Picture 400 240 Began", "release");
		Assert.Empty(log.FindAll(line => line.StartsWith("OpenURL")));
		Assert.Contains("banner: Tablets_IAB_MRect_300x250", Do("mouse 10 470", "wait 143", "click", "show"));
		Assert.Contains("banner: none", Do("wait 4", "click", "show"));
	}

	//*****************************
	// ZONES OPEN PER PROFILE; A ZONE'S LIST SHOWS ITS OWN TEN LEVELS AND THE ONE LAST STARTED
	[Fact]
	public void ZoneAndLevelUnlockingAsTheSelectScreensShowIt()
	{
		BootPastAd();
		Save.SaveZoneStatus("Zone2", true, 1);
		Save.SaveLevelStatus("Level_11", 1, 1);
		Save.SaveLevelStatus("Level_12", 2, 1);
		Save.SaveLevelCoins("Level_12", 2, 1);
		Do("click PlayButton", "click Profile0", "wait 2");
		Assert.False(Find<Collider>("Zone2").enabled);
		Do("click SelectZoneBack", "click Profile1", "wait 2");
		Assert.True(Find<Collider>("Zone2").enabled);
		Assert.Null(Find<Renderer>("Zone2").material.mainTexture);
		Assert.False(Find<Collider>("Zone3").enabled);
		string shown = Do("click Zone2", "wait 2", "show");
		Assert.Contains("text MissionDetailsText_Level: Mission 2", shown);
		Assert.Contains("text MissionDetailsText_Instruction: Load up gravel", shown);
		// The zone list starts on the level last started, and its mission text is Level_12's, not
		// Level_1's.
		Assert.Equal("Level_12", ProjectReferences.GameManagerReference.levelToLoad);
		Assert.False(GameObject.Find("Level_1"));
		Assert.Equal("Mission/Mission_2", Texture("Level_12"));
		Assert.Equal("Mission/Mission_1", Texture("Level_11"));
		Assert.True(Child("Level_12", "2Stele(Clone)"));
		Assert.False(Find<Collider>("Level_13").enabled);
		Assert.True(GameObject.Find("Level_20"));
	}

	//*****************************
	// A POPUP SLIDES OUT AND ITS TWEEN'S CALLBACK REMOVES IT (issue 3)
	[Fact]
	public void PopupSlidesOutAndItsTweenRemovesIt()
	{
		BootPastAd();
		Do("key Escape", "wait 30");
		Transform popup = GameObject.Find("ExitConfirmation(Clone)").transform;
		// After 30 waits the exit popup rests at y 0 and the title manager stays disabled while it
		// is open.
		Assert.Equal(0f, popup.localPosition.y, 3);
		Assert.False(Find<TitleScreenManager>("TitleScreen").enabled);
		Do("click Menu_Back", "wait 10");
		// Ten waits after Menu_Back the popup is partway out and still exists.
		Assert.InRange(popup.localPosition.y, 0.01f, 1.29f);
		Assert.True(popup);
		Do("wait 20");
		// Unity's bool check on a destroyed Transform is false, so this proves the tween callback
		// removed the popup.
		Assert.False(popup);
		Assert.True(Find<TitleScreenManager>("TitleScreen").enabled);
	}

	//*****************************
	// PROGRESS READS BACK AFTER THE HOST STARTS AGAIN ON THE SAME PREFS (issue 3)
	[Fact]
	public void SavedProgressReadsBackAfterARestart()
	{
		Boot();
		Save.SaveLevelCoins("Level_7", 2, 1);
		Save.SaveLevelStatus("Level_7", 1, 1);
		Save.SaveCarUpgrades("Car_3", 3100, 1);
		Save.SaveCar("Car_3", 1);
		Save.SaveCoins(12, 1);
		Save.SaveZoneStatus("Zone3", true, 1);
		Save.SaveMusicState(false);
		Restart();
		// Every value below is read from the same prefs file after Restart, for profile 1.
		Assert.Equal(2, Save.GetLevelCoins("Level_7", 1));
		Assert.Equal(1, Save.GetLevelStatus("Level_7", 1));
		Assert.Equal(3100, Save.GetCarUpgrades("Car_3", 1));
		// Profile 0 keeps its own Car_3 value, so the saves above touched only profile 1.
		Assert.Equal(1100, Save.GetCarUpgrades("Car_3", 0));
		Assert.Equal("Car_3", Save.GetCar(1));
		Assert.Equal(12, Save.GetCoins(1));
		Assert.True(Save.GetZoneStatus("Zone3", 1));
		Assert.False(Save.GetZoneStatus("Zone3", 0));
		Assert.False(SoundManager.musicOn);
	}
}
