/*
 * Locks the zone map for the current profile, then routes zone clicks. In Start, each zone whose
 * saved status is false loses its collider and gets a locked texture, which keeps it from being
 * clicked. In Update, clicking a zone stores its name and then sets either the story flag or the
 * mission-list flag. Back or Escape returns to character selection.
 */
using UnityEngine;

public class SelectZoneManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		ProjectReferences.AdvertismentManagerRef.ShowBannerAdd(AdsSettings.bannerInterface, 
										AdmobAd.BannerAdType.Universal_Banner_320x50, AdmobAd.AdLayout.Bottom_Centered, 0, 0);
		
		
		for(int i = 1; i <= 3; i++)
		{
			if(!ProjectReferences.SaveManagerRef.GetZoneStatus("Zone" + i, 
				ProjectReferences.currentProfile))
			{
				GameObject objRef = GameObject.Find("Zone" + i);
				// Disabling the collider blocks clicks on a locked zone. The texture comes from
				// Resources at ZoneMap/ZoneN_Locked, where N is the zone number.
				objRef.collider.enabled = false;
				objRef.renderer.material.mainTexture = Resources.Load ("ZoneMap/Zone" + 
							i + "_Locked") as Texture2D;
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "Zone1")
		{
			ProjectReferences.SoundManagerRef.AddFxSound ("ButtonForward", 1f, false);
			
			ProjectReferences.currentSelectedZone = "Zone1";
			// Each zone checks its own first level: Level_2, Level_12 or Level_22. A status of 0,
			// the seeded default, shows the zone story, and any other value opens the mission
			// list.
			if(ProjectReferences.SaveManagerRef.GetLevelStatus("Level_2", 
				ProjectReferences.currentProfile) == 0)
			{
				ProjectReferences.showZoneStory = true;
			}
			else
			{
				ProjectReferences.showMissionList = true;
			}
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "Zone2")
		{
			ProjectReferences.SoundManagerRef.AddFxSound ("ButtonForward", 1f, false);
			
			ProjectReferences.currentSelectedZone = "Zone2";
			if(ProjectReferences.SaveManagerRef.GetLevelStatus("Level_12", 
				ProjectReferences.currentProfile) == 0)
			{
				ProjectReferences.showZoneStory = true;
			}
			else
			{
				ProjectReferences.showMissionList = true;
			}
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "Zone3")
		{
			ProjectReferences.SoundManagerRef.AddFxSound ("ButtonForward", 1f, false);
			
			ProjectReferences.currentSelectedZone = "Zone3";
			if(ProjectReferences.SaveManagerRef.GetLevelStatus("Level_22", 
				ProjectReferences.currentProfile) == 0)
			{
				ProjectReferences.showZoneStory = true;
			}
			else
			{
				ProjectReferences.showMissionList = true;
			}
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "SelectZoneBack" || 
			Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound ("ButtonBack", 1f, false);
			ProjectReferences.showCharacterSelection = true;
		}
	}
}
