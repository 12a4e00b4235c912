/*
 * Builds the story screen for the selected zone and handles its two buttons. Start shows a bottom
 * banner ad, loads the mission-name texture, and for Zone1 to Zone3 sets the boss texture, title
 * and story text. Update polls the click manager each frame and raises ProjectReferences flags to
 * go forward to the mission list or back to mission selection.
 */
using UnityEngine;



public class StoryScreenManager : MonoBehaviour {	
	
	// Use this for initialization
	void Start () {
		
		ProjectReferences.AdvertismentManagerRef.ShowBannerAdd (AdsSettings.bannerInterface, AdmobAd.BannerAdType.Universal_Banner_320x50, AdmobAd.AdLayout.Bottom_Centered, 0, 0);
		
		// The path is built from the zone name, so "Zone2" loads "Mission/MissionName_Zone2", and
		// the as-cast gives null when the asset is not a Texture2D.
		GameObject.Find ("ZoneNameStory").renderer.material.mainTexture = 
			Resources.Load ("Mission/MissionName_" + ProjectReferences.currentSelectedZone) as Texture2D;
		
		// Only these three zone names are handled; any other zone leaves the boss, title and story
		// text as they are in the scene.
		if (ProjectReferences.currentSelectedZone == "Zone1")
		{
			GameObject.Find ("Boss").renderer.material.mainTexture = 
			Resources.Load ("Boss/boss-1") as Texture2D;
			
			GameObject.Find ("StoryTextTitle").GetComponent<TextMesh>().text="Build a House";
			
			TextMesh tm = GameObject.Find ("StoryText").GetComponent<TextMesh>();
																	
			tm.text = "Howdy! Here, down south, family comes first.So help me build a family home, even though I may not have enough money or the legal Means to get the construction materials I need. He, he! Let's stand united in the heart of Texas, as we park in illegal places, go on a police chase or fetch some materials from shady places.";
			
			// The text is rewrapped by MeshTextBreaker with width 5 and the result replaces the
			// raw string; the other zones do the same.
			tm.text = MeshTextBreaker.breakTextToMatchWidth(tm.text, tm, 5f);
		}
		
		if (ProjectReferences.currentSelectedZone == "Zone2")
		{
			GameObject.Find ("Boss").renderer.material.mainTexture = 
			Resources.Load ("Boss/boss-2") as Texture2D;
			
			GameObject.Find ("StoryTextTitle").GetComponent<TextMesh>().text="Build an Office Building";
			
			TextMesh tm = GameObject.Find ("StoryText").GetComponent<TextMesh>();
			
			tm.text = "Stand-up straight, boy, and get to the office! Oh, we need a new office building, don't we? Well then, you'd better get to it and start building it right away. Deliver materials to the construction site,  get the cheapest providers from the black market and help build the office building in record time! Don't be afraid of the police or you'll be fired!";
			
			tm.text = MeshTextBreaker.breakTextToMatchWidth(tm.text, tm, 5f);
		}
		
		if (ProjectReferences.currentSelectedZone == "Zone3")
		{
			GameObject.Find ("Boss").renderer.material.mainTexture =
											Resources.Load ("Boss/boss-3") as Texture2D;
			
			GameObject.Find ("StoryTextTitle").GetComponent<TextMesh>().text="Build a Mall";
			
			TextMesh tm = GameObject.Find ("StoryText").GetComponent<TextMesh>();
			
			tm.text = "Live and spend money like a rich guy that you are and enjoy a shopping spree in one of world's largest malls. But first, you need to help build the grand architectural building. Prove worthy of such an important mission as you collect the luxurious and enormous construction materials from all over the city, tax free, of course! ";
			
			tm.text = MeshTextBreaker.breakTextToMatchWidth(tm.text, tm, 5f);		
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Plays the forward sound and raises showMissionList; some other code acts on the flag.
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "StartButton")
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
			ProjectReferences.showMissionList = true;
		}
		
		// The Escape key works the same as clicking Back.
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back" || Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1);
			ProjectReferences.showSelectMission = true;
		}
	}
	
	
}
