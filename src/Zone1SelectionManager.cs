using UnityEngine;
using System.Collections.Generic;
using MiniJSON;
using System;
using AdmobAdLib;


public class Zone1SelectionManager : MonoBehaviour
{
	
	private List<GameObject>availableLevels;
	
	private Texture2D greenTextureRef;
	
	private Texture2D redTextureRef;
	
	private GameObject iconRef;
	
	private TextMesh missionName;
	
	private TextMesh missionDetails;
	
	private string[] missionText = {"0","1_Deliver the cement","2_Load up the metal \npipes","3_Deliver all the \ncargo","4_Deliver the \nwindows",
			"5_Steal timber, dodge \nthe police!","6_Deliver more bricks","7_Bring the front \ndoors","8_Deliver ceramic \ntiles","9_Deliver the wooden \nfloors",
			"10_Finish up the \nhouse!","11_Load up some \ncement","12_Load up gravel","13_Bring steel \npipes","14_Load up steel \nwire!",
			"15_Load up concrete \nposts","16_Load the crane \nup!","17_Load up gasoline","18_Load up metal \npipes","19_Bring metal \npipes ","20_Deliver the \nwindows",
			"21_Load  piles of \nbricks","22_Deliver metal \npipes","23_Deliver the \nforklift","24_Deliver oil \ntanks", "25_Deliver cargo",
			"26_Deliver wagon \ntanks","27_eliver water \ntanks","28_Deliver windows","29_Deliver detergent","30_Deliver the mall \nlogo"};
	
	private int zoneMultiplier;
	
	// Use this for initialization
	void Start ()
	{
		ProjectReferences.AdvertismentManagerRef.ShowBannerAdd(
	                                       AdsSettings.bannerInterface,
	                                       AdmobAd.BannerAdType.Universal_Banner_320x50,
	                                       AdmobAd.AdLayout.Bottom_Left,0,0);
		
		
		
		//a variable to indicate if the place has been chosen
		bool placeSelected = false;
		
		LoadAssetsForCurrentZone();
		
		
		//get ref to textures
		greenTextureRef = Resources.Load("Mission/Mission_1") as Texture2D;
		redTextureRef = Resources.Load("Mission/Mission_2") as Texture2D;
		
		//get ref to gameObjects
		iconRef = GameObject.Find("Icons");
		
		//text ref
		missionName = GameObject.Find("MissionDetailsText_Level").GetComponent<TextMesh>();
		
		missionDetails = GameObject.Find("MissionDetailsText_Instruction").GetComponent<TextMesh>();
		
		//start the list for the available levels
		availableLevels = new List<GameObject>();
		
		//get reference to the missions
		for (int i = 1; i <= 10; i++) 
		{
			//find refs
			GameObject temp = GameObject.Find("Level_" + i);
			
			//change names
			temp.name = "Level_" + (i + zoneMultiplier);
			
			int levelStatus = ProjectReferences.SaveManagerRef.GetLevelStatus("Level_" + (i + zoneMultiplier),ProjectReferences.currentProfile);
			
			//change texture of those levels that are activated
			temp.renderer.material.mainTexture = Resources.Load("Mission/Mission_" + levelStatus) as Texture2D;
		
			if(levelStatus != 0)
			{
				availableLevels.Add(temp);
				
				int levelCoins = ProjectReferences.SaveManagerRef.GetLevelCoins("Level_" + (i + zoneMultiplier),ProjectReferences.currentProfile);
				
				if(levelCoins != 0)
				{
					//add fixed banana
					GameObject tempStele = (GameObject)Instantiate(Resources.Load("LevelStars/" + levelCoins + "Stele"));
														
					//make banana child
					tempStele.transform.parent = temp.transform;
									
					//adjust position
					tempStele.transform.localPosition = new Vector3(0,0,tempStele.transform.localPosition.z);
				}			
				
				
			}
			else
			{
				//disable collider
				temp.collider.enabled = false;
			}
			
			if(levelStatus == 2)
			{
				placeSelected = true;
				ProjectReferences.GameManagerReference.levelToLoad = temp.name;
				ChangeTexture(temp);				
			}
			
		}//end of iterations
		
		if(!placeSelected)
		{
			ProjectReferences.GameManagerReference.levelToLoad = "Level_" + (1 + zoneMultiplier);
			ChangeTexture(GameObject.Find(ProjectReferences.GameManagerReference.levelToLoad));
		}
		
	}
	
	
	
	private void LoadAssetsForCurrentZone()
	{
		
		//change zone map
		GameObject tempZoneMap = GameObject.Find("ZoneMap");
		
		tempZoneMap.renderer.material.mainTexture = Resources.Load("Mission/" + ProjectReferences.currentSelectedZone) as Texture2D;
		
		//change zone name
		GameObject.Find("ZoneName").renderer.material.mainTexture = Resources.Load("Mission/MissionName_" + ProjectReferences.currentSelectedZone) as Texture2D;
		
		if(ProjectReferences.currentSelectedZone == "Zone1")
		{
			zoneMultiplier = 0;
		}
		
		if(ProjectReferences.currentSelectedZone == "Zone2")
		{
			zoneMultiplier = 10;
		}
		
		if(ProjectReferences.currentSelectedZone == "Zone3")
		{
			zoneMultiplier = 20;
		}
		
	}
	
	
	//changes the texture of the selected level
	private void ChangeTexture(GameObject selectedObj)
	{
		
		//go through all level buttons
		for (int i = 0; i < availableLevels.Count; i++) 
		{
			//put them to - selectable texture
			availableLevels[i].renderer.material.mainTexture = greenTextureRef;
		}
		
		//change textures of the selected levels
		selectedObj.renderer.material.mainTexture = redTextureRef;
		selectedObj.collider.enabled = true;
		
		//change texture of the internal icon to show the level
		iconRef.renderer.material.mainTexture = Resources.Load("Mission/Icon_" + ProjectReferences.GameManagerReference.levelToLoad) as Texture2D;
		
		//change the text
		int myNumber;
		
		int.TryParse(ProjectReferences.GameManagerReference.levelToLoad.Substring(ProjectReferences.GameManagerReference.levelToLoad.IndexOf("_") + 1), out myNumber);
		
		missionDetails.text = missionText[myNumber].Substring(missionText[myNumber].IndexOf("_") + 1);
					
		myNumber = myNumber % 10;
			
		if(myNumber == 0)
		{
			myNumber = 10;
		}
		
		missionName.text =  "Mission " + myNumber;
		
		
		
	}//end of function that changes Texture
	
	
	// Update is called once per frame
	void Update ()
	{
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back" || Input.GetKeyDown(KeyCode.Escape))
		{
			//add sound
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack",1,false);
			ProjectReferences.showSelectMission = true;
		}
		
		
		//if the texture is clicked
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() != null)
		{
			if(ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("Level"))
			{
				//add sound
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				
				Debug.Log(ProjectReferences.ClickManagerRef.GetClickedObjName());
				
				//save the full level name for the GameManager to load stuff from json
				ProjectReferences.GameManagerReference.levelToLoad = ProjectReferences.ClickManagerRef.GetClickedObjName();
				
					
				ChangeTexture(ProjectReferences.ClickManagerRef.GetClickedGameObject());				
						
			}//end of if that makes sure you clicked on a level
			
			if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "StartButton")
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				
				ProjectReferences.SaveManagerRef.SaveLevelStatus(ProjectReferences.GameManagerReference.levelToLoad,2,ProjectReferences.currentProfile);
				
						
				ProjectReferences.showUpgradeScreen = true;
				
				
			}//end of if that checks if the startbutton was pressed
			
		}
	
	}

}//end of script
