/*
 * Shows the end-of-zone summary. It totals the saved stars of the selected zone's ten levels,
 * shows them with their cash value, and on Continue sets the flag for the game-complete or
 * mission-select screen.
 */
using UnityEngine;

public class LevelCompleteManager : MonoBehaviour {
	
	int stars;
	
	string textToShow;
	
	int zoneMultiplier;
	
	// Use this for initialization
	void Start () 
	{
		// Zone1 covers Level_1 to Level_10, Zone2 covers Level_11 to 20 and Zone3 covers Level_21
		// to 30.
		if(ProjectReferences.currentSelectedZone =="Zone1")
		{
			zoneMultiplier=0;
			textToShow="Next Level Unlocked!";
		}
		
		if(ProjectReferences.currentSelectedZone =="Zone2")
		{
			zoneMultiplier=10;
			textToShow="Next Level Unlocked!";
		}
		
		if(ProjectReferences.currentSelectedZone =="Zone3")
		{
			zoneMultiplier=20;
			textToShow="Congratulations!";
		}
		
		for(int i=1;i<=10;i++)
		{
			int levelNr=i+zoneMultiplier;
			
			stars=stars+ ProjectReferences.SaveManagerRef.GetLevelCoins("Level_"+levelNr,ProjectReferences.currentProfile);
		}
		
		GameObject.Find("MissionTotalStars").GetComponent<TextMesh>().text="x "+stars;
		
		// Each star counts as 10000 in currency format, so 25 stars show as 250000 without cents.
		GameObject.Find("MissionTotalCoins").GetComponent<TextMesh>().text="Cash: "+(stars*10000).ToString("C0");
		
		GameObject.Find("MissionMessage").GetComponent<TextMesh>().text=textToShow;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(ProjectReferences.ClickManagerRef.GetClickedObjName()!=null && ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("ButtonContinue"))
		{
			if(ProjectReferences.currentSelectedZone =="Zone3")
			{
				ProjectReferences.showGameComplete=true;
				
				this.enabled=false;
			}
			
			else
			{
				ProjectReferences.showSelectMission=true;
				
				this.enabled=false;
			}
		}
	}
}
