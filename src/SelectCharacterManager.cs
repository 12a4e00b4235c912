/*
 * Shows a bottom banner ad and handles clicks on the profile selection screen. Choosing a profile
 * sets the current profile number and raises the flag for the mission screen. Back or Escape
 * raises the title-screen flag instead.
 */
using UnityEngine;

public class SelectCharacterManager : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		ProjectReferences.AdvertismentManagerRef.ShowBannerAdd(AdsSettings.bannerInterface, 
										AdmobAd.BannerAdType.Universal_Banner_320x50, AdmobAd.AdLayout.Bottom_Centered, 0, 0);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() != null)
		{
			// The profile number is taken from the clicked object's name after its first 7
			// characters. For example, "Profile2" gives 2. If parsing fails, TryParse writes 0 to
			// currentProfile.
			if(ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("Profile"))
			{
				ProjectReferences.SoundManagerRef.AddFxSound ("ButtonForward", 1f, false);
				
				
				int.TryParse(ProjectReferences.ClickManagerRef.GetClickedObjName().Substring(7), out ProjectReferences.currentProfile);
				
				ProjectReferences.showSelectMission = true;
			}
		}
		
		if((ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back") || Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound ("ButtonBack", 1f, false);
			ProjectReferences.showTitleScreen = true;
		}
	}
}
