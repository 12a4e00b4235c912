/*
 * Drives one parking level. Start resets the race timer, picks a random hint time and shows the
 * first parking spot under the "Parcari" object. Each UpdateParkingNumber call shows the next spot
 * until all nrParcari are done, then adds FinalAnimation. The other public methods end the level:
 * they disable the HUD, deactivate level scripts and unload the car, then load a result interface
 * or flag a restart.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public int nrParcari;
	
	GameObject parcariHolderRef;
	
	public int currentParkingNumber;
	
	int speechTime;
	int nrOfTalks;
	int minTime,maxTime;
	
	// Use this for initialization
	void Start () {
		
		ProjectReferences.TimerManagerRef.ResetTimer();

		minTime=60;
		maxTime=120;
		nrOfTalks=1;
		
		// Integer Random.Range excludes its upper bound, so the first hint falls between 60 and
		// 119 seconds.
		speechTime=Random.Range(minTime,maxTime);
		
		currentParkingNumber=1;
		
		parcariHolderRef=GameObject.Find("Parcari");
		
		ActivateCurrentParking();
		
		ProjectReferences.InputManagerReference.forwardDirection=true;
	}
	
	// Update is called once per frame
	void Update () {
		
        // nrOfTalks rises when the hint plays, so the hint plays at most once per level, and only
        // for profiles 1 and 2.
        if(nrOfTalks==1)
        {
            if(ProjectReferences.currentProfile==1 || ProjectReferences.currentProfile==2)
            {	
		        if(ProjectReferences.TimerManagerRef.GetFloatTime()> speechTime)
		        {
			        nrOfTalks++;
			
			        ProjectReferences.SoundManagerRef.AddFxSound("Character"+ProjectReferences.currentProfile+"_HurryUp",1.0f,false);
			
			        speechTime=Random.Range(nrOfTalks*minTime,nrOfTalks+maxTime);
		        }
            }
        }
	}
	
	public void UpdateParkingNumber()
	{
		Debug.Log("Update parking number"+currentParkingNumber);
		
		currentParkingNumber++;
		
		// With nrParcari 3, the third finished spot makes the count 4 and ends the level.
		// Disabling this component also stops the hint check.
		if(currentParkingNumber>nrParcari)
		{
			gameObject.AddComponent<FinalAnimation>();
			
			this.enabled=false;
		}

		else
		{
			ActivateCurrentParking();
		}
	}
	
	public void ShowNextLevel()
	{
		GameObject backForGame=(GameObject)GameObject.Instantiate(Resources.Load( "Loading/BlackForGame"));
				
		backForGame.GetComponent<BackForGame>().CustomConstructorBackForGame("ShowLevelComplete");
	}
	
	
	public void OutOfTime()
	{
		// MissionFailedManager shows this reason. MissionFailed below leaves it unchanged and
		// destroys the level holder instead of this object.
		ProjectReferences.reason="Out of time";
		
		ProjectReferences.UIManagerReference.DisableInterface();
		ProjectReferences.ScriptsManagerReference.DeactivateLevelRelatedScripts();
		ProjectReferences.AssetsloaderReference.CleanLoadedCar();
		
		ProjectReferences.AssetsloaderReference.LoadNewInterface("MissionFailed");
					
		Destroy(this.gameObject);
	}
	
	public void MissionFailed()
	{
		ProjectReferences.UIManagerReference.DisableInterface();
		ProjectReferences.ScriptsManagerReference.DeactivateLevelRelatedScripts();
		ProjectReferences.AssetsloaderReference.CleanLoadedCar();
		
		ProjectReferences.AssetsloaderReference.LoadNewInterface("MissionFailed");
					
		Destroy(GameObject.Find(ProjectReferences.currentLoadedLevel+"Holder"));
	}
	
	void ActivateCurrentParking()
	{
		// Only turns matching spots on; spots shown earlier are not turned off here.
		for(int i=0;i<parcariHolderRef.transform.childCount;i++)
		{
			Transform parking=parcariHolderRef.transform.GetChild(i);
			
			if(parking.name.Contains("_"+currentParkingNumber))
			{
				parking.gameObject.SetActive(true);
			}
		}
	}
	
	public void ShowLevelComplete()
	{
		// Stopping the timer first means the time the MissionComplete screen reads is the finish
		// time.
		ProjectReferences.TimerManagerRef.StopTimer();
  	   ProjectReferences.UIManagerReference.DisableInterface();
  	   ProjectReferences.ScriptsManagerReference.DeactivateLevelRelatedScripts();
  	   ProjectReferences.AssetsloaderReference.CleanLoadedCar();
  	   
  	   ProjectReferences.AssetsloaderReference.LoadNewInterface("MissionComplete");
  	   		
  	   Destroy(this.gameObject);
	}
	
	public void ReturnToMenu()
	{
		ProjectReferences.TimerManagerRef.StopTimer();
		
		ProjectReferences.UIManagerReference.DisableInterface();
		ProjectReferences.ScriptsManagerReference.DeactivateLevelRelatedScripts();
		ProjectReferences.AssetsloaderReference.CleanLoadedCar();
		
		ProjectReferences.AssetsloaderReference.LoadNewInterface(ProjectReferences.currentLoadedLevel == "Level_0" ? "TestDrive" : "Upgrades");
  	   		
  	   	Destroy(this.gameObject);
	}
	
	public void RestartLevel()
	{
		ProjectReferences.TimerManagerRef.StopTimer();
		
		ProjectReferences.UIManagerReference.DisableInterface();
		ProjectReferences.ScriptsManagerReference.DeactivateLevelRelatedScripts();
  	   	ProjectReferences.AssetsloaderReference.CleanLoadedCar();
		
		// Nothing is loaded here; the restart is left to whatever reads showLoadingScreen.
		ProjectReferences.showLoadingScreen=true;
  	   		
  	   	Destroy(this.gameObject);
	}
}
