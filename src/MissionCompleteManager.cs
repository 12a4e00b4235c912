/*
 * Scores a finished level and shows the result. Start takes the level number from
 * currentLoadedLevel and awards one to three stars based on finish time and cargo state. It saves
 * them only if they beat the stored best, fills in the result texts, reports to GameAnalytics and
 * unlocks the next level. Update then waits for Continue or Restart.
 */
using UnityEngine;
using System;

public class MissionCompleteManager : MonoBehaviour {
	
	int coins;
	
	int totalProfileCoins;
	
	string textToShow;
	
	int levelNumber;
	
	/// <summary>
	/// Target seconds indexed by level number, with levels 1 to 30 using indices 1 to 30.
	/// </summary>
	float[] targetTime={0.0f,120f,120,120f,120f,120f,110f,100f,110f,150f,100f,90f,130f,100f,180f,130f,90f,120f,150,110f,140f,110f,110f,130f,70f,100f,130f,90f,90f,130f,150f};
	
	// Use this for initialization
	void Start () 
	{
		ProjectReferences.AdvertismentManagerRef.ShowFullScreenAdd(AdsSettings.bannerEndLevel, 10f);
		
		levelNumber=0;
		
		// Reads the text after the first underscore, so "Level_7" gives 7 and a 100 second target.
		// A failed parse leaves 0, whose target of 0 always lands in the slower branch.
		Int32.TryParse(ProjectReferences.currentLoadedLevel.Substring(ProjectReferences.currentLoadedLevel.IndexOf("_")+1),out levelNumber);
		
		
		// Level 7 example: 95 s with damage 80 earns 3 stars, 95 s with damage 40 earns 2, 115 s
		// earns 2 and 125 s earns 1.
		if(ProjectReferences.TimerManagerRef.GetFloatTime()<targetTime[levelNumber])
		{
			// The screen shows 100 minus this value as damage, so a value above 50 means less than
			// 50% damage is shown.
			if(ProjectReferences.damage>50.0f)
			{
				coins=3;
			
				textToShow="Great job";
				
				int maxSound=0;
				
				if(ProjectReferences.currentProfile==0)
				{
					maxSound=2;
				}
				
				if(ProjectReferences.currentProfile==1)
				{
					maxSound=2;
				}
				
				if(ProjectReferences.currentProfile==2)
				{
					maxSound=1;
				}
				
				int soundNr=UnityEngine.Random.Range(1,maxSound+1);
			}
			
			else
			{
				coins=2;
			
				textToShow="Your cargo was \nvery damaged";
			}
		}
		else
		{
			if(ProjectReferences.TimerManagerRef.GetFloatTime()<targetTime[levelNumber]+20.0f)
			{
				coins=2;
			}
			else
			{
				coins=1;
			}
			
			textToShow="Hurry up next time";
		}
		
		// Runs before the texts are filled in, so the cash shown already includes this run's
		// stars.
		UpdateCoinsInDatabase();

		GameObject stars=(GameObject)GameObject.Instantiate(Resources.Load("LevelStars/"+coins+"Stele"));
		
		stars.transform.parent=GameObject.Find("MissionStars").transform;
		
		stars.transform.localPosition=new Vector3(0.0f,0.0f,0.0f);
		
		Debug.Log("level "+ProjectReferences.currentLoadedLevel+"damage "+ProjectReferences.damage+"time "+ProjectReferences.TimerManagerRef.GetFloatTime());
		
		GameObject.Find("MissionTime").GetComponent<TextMesh>().text="Mission Time:\n"+ProjectReferences.TimerManagerRef.GetFormatedTime();
		GameObject.Find("MissionCoins").GetComponent<TextMesh>().text="Cash: "+(ProjectReferences.SaveManagerRef.GetCoins(ProjectReferences.currentProfile)*10000).ToString("C0");
		GameObject.Find("MissionDamage").GetComponent<TextMesh>().text="Damage: "+(int)(100.0f-ProjectReferences.damage)+"%";
		
		GameObject.Find("MissionMessage").GetComponent<TextMesh>().text=textToShow;
		
		GA.API.Design.NewEvent("LevelComplete:"+ProjectReferences.currentLoadedLevel,totalProfileCoins);
		
		UnlockNextLevel();
	}
	
	/// <summary>
	/// Gives status 1 to this level and status 2 to the next one, skipping the next when it would
	/// be past level 30.
	/// </summary>
	void UnlockNextLevel()
	{
		ProjectReferences.SaveManagerRef.SaveLevelStatus("Level_"+levelNumber,1,ProjectReferences.currentProfile);
		
		if(levelNumber+1<=30)
		   ProjectReferences.SaveManagerRef.SaveLevelStatus("Level_"+(levelNumber+1),2,ProjectReferences.currentProfile);
	}
	
	void UpdateCoinsInDatabase()
	{
		int lastCoins=ProjectReferences.SaveManagerRef.GetLevelCoins(ProjectReferences.currentLoadedLevel,ProjectReferences.currentProfile);
		
		// Only an improvement is saved, and the profile total moves by the difference: best 1, new
		// 3 and total 10 give 12. Otherwise totalProfileCoins stays 0, which is the value sent
		// with the analytics event.
		if(lastCoins<coins)
		{
			Debug.Log("Save "+coins+"coins to "+ProjectReferences.currentLoadedLevel+" database");
			
			ProjectReferences.SaveManagerRef.SaveLevelCoins(ProjectReferences.currentLoadedLevel,coins,ProjectReferences.currentProfile);
		
			totalProfileCoins=ProjectReferences.SaveManagerRef.GetCoins(ProjectReferences.currentProfile);
		
			totalProfileCoins=totalProfileCoins-lastCoins;
		
			totalProfileCoins=totalProfileCoins+coins;
		
			ProjectReferences.SaveManagerRef.SaveCoins(totalProfileCoins,ProjectReferences.currentProfile);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(ProjectReferences.ClickManagerRef.GetClickedObjName()!=null)
		{
			if(ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("ButtonContinue"))
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				
				// Levels 10 and 20 end zones 1 and 2, so they unlock the next zone before loading
				// their own screen. Level 30 only loads its screen.
				if(levelNumber==10)
				{
					ProjectReferences.SaveManagerRef.SaveZoneStatus("Zone2",true,ProjectReferences.currentProfile);
					
					ProjectReferences.AssetsloaderReference.LoadNewInterface("MissionComplete_Level10");
				}
				else
					if(levelNumber==20)
					{
						ProjectReferences.SaveManagerRef.SaveZoneStatus("Zone3",true,ProjectReferences.currentProfile);
						
						ProjectReferences.AssetsloaderReference.LoadNewInterface("MissionComplete_Level20");
					}
					else
						if(levelNumber==30)
						{
							ProjectReferences.AssetsloaderReference.LoadNewInterface("MissionComplete_Level30");
						}
						else
						{
							ProjectReferences.showMissionList=true;
						}
			}
			
			
			
			if(ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("ButtonRestart"))
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				
				ProjectReferences.showLoadingScreen=true;
			}
		}
	}
}
