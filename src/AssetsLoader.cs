/*
 * Loads what the player sees. LoadNewInterface swaps the interface under the Main Camera; the
 * loading screen also shows the loading banner and starts the black cover that loads the level.
 * LoadNewLevel puts in the level and the truck, CleanLoadedCar takes the truck out again.
 */
using UnityEngine;

public class AssetsLoader : MonoBehaviour {
	
	//*****************************
	// LOAD AN INTERFACE FROM Resources/Interfaces
	public void LoadNewInterface(string interfaceName)
	{
		if (ProjectReferences.currentLoadedInterface)
			Destroy(ProjectReferences.currentLoadedInterface);
		
		GameObject newInterface = (GameObject)Instantiate(Resources.Load("Interfaces/" + interfaceName));
		
		//in front of the camera, like the popups
		newInterface.transform.parent = ProjectReferences.MainCameraRef.transform;
		newInterface.transform.localPosition = new Vector3(0,0,1.2f);
		newInterface.transform.localEulerAngles = new Vector3(0,180,0);
		
		ProjectReferences.currentLoadedInterface = newInterface;
		
		if (interfaceName == "LoadingScreen")
		{
			//the loading screen closes the banner when it is destroyed
			ProjectReferences.AdvertismentManagerRef.ShowBannerAdd(AdsSettings.bannerLoadingLevel, 
										AdmobAd.BannerAdType.Universal_Banner_320x50, AdmobAd.AdLayout.Bottom_Centered, 0, 0);
			
			//the black cover sets playTheGame when the screen is covered
			Instantiate(Resources.Load("Loading/BlackForInterfaces"));
		}
	} // end load new interface
	
	//*****************************
	// LOAD THE LEVEL AND THE TRUCK (GameManager, on playTheGame)
	public void LoadNewLevel()
	{
		//remove the loading screen
		Destroy(ProjectReferences.currentLoadedInterface);
		
		string levelName = ProjectReferences.GameManagerReference.levelToLoad;
		GameObject level = (GameObject)Instantiate(Resources.Load("Levels/" + levelName));
		level.name = levelName + "Holder";
		ProjectReferences.currentLoadedLevel = levelName;
		
		string carName = ProjectReferences.GameManagerReference.carToLoad;
		ProjectReferences.currentLoadedCar = (GameObject)Instantiate(Resources.Load("Cars/" + carName));
		ProjectReferences.currentLoadedCar.name = carName;
		
		ProjectReferences.damage = 100.0f;
		
		ProjectReferences.SoundManagerRef.AddEngineSound("Engine");
		
		ProjectReferences.ScriptsManagerReference.ActivateLevelRelatedScripts();
		ProjectReferences.UIManagerReference.EnableInterface();
		ProjectReferences.TimerManagerRef.StartTimer();
	} // end load new level
	
	//*****************************
	// REMOVE THE TRUCK AND SILENCE THE ENGINE
	public void CleanLoadedCar()
	{
		Destroy(ProjectReferences.currentLoadedCar);
		ProjectReferences.SoundManagerRef.engineAudioSource.Stop();
	} // end clean loaded car
	
} // end class
