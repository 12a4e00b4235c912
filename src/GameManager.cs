/*
 * Routes screen and level changes from one object that persists across scene loads. Once
 * ProjectReferences reports all references ready, the first Update activates the initial scripts,
 * takes the scene's TitleScreen as the current interface, lifts the assets blocker and starts the
 * looping music. After that, each frame polls a set of ProjectReferences flags that other scripts
 * raise. Each raised flag loads its interface or level through the assets loader and is then
 * cleared, so each request is served once.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	private int currentcar;
	private GameObject refMasina1;
	private GameObject refMasina2;
	
	public bool isPc;
	public string levelToLoad;
	public string carToLoad;
	
	public int carUpgrade;
	
	private bool initialLoadingComplete;
	
	// Use this for initialization
	void Start () {
		
		
		Debug.Log("I`m running");
		// Keeping this object across scene loads lets the flags keep being polled after a level is
		// loaded.
		DontDestroyOnLoad(gameObject);
		// Stops the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	} // end start
	
	void Update()
	{
		// initialLoadingComplete makes this block run once. It waits on allReferencesDone because
		// every call below goes through those references.
		if (!initialLoadingComplete && ProjectReferences.allReferencesDone)
		{
			ProjectReferences.ScriptsManagerReference.ActivateInitialScripts();
			ProjectReferences.currentLoadedInterface = GameObject.Find("TitleScreen"); 
			
			ProjectReferences.BlockerManagerReference.DeactivateAllAssetsBlocker();
			initialLoadingComplete = true;
			
			
			// Set before AddLoopSound so the new value is in place when the loop is added.
			ProjectReferences.SoundManagerRef.fadeInTime = 5.0f;
			ProjectReferences.SoundManagerRef.AddLoopSound("AmericanTruck", true, 0.5f, true);
		}
		// If several flags are raised in the same frame, each is handled in the order below and
		// several loads run back to back.
		if (ProjectReferences.showTitleScreen == true)
		{
			Debug.Log(1);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("TitleScreen");
			ProjectReferences.showTitleScreen = false;
		} // end title screen
		
		// playTheGame is the only flag that loads a level rather than an interface.
		if (ProjectReferences.playTheGame == true)
		{
			Debug.Log(2);
			ProjectReferences.AssetsloaderReference.LoadNewLevel();
			ProjectReferences.playTheGame = false;
			
			Debug.Log("level loaded");
		} // end play the game
		
		if (ProjectReferences.showSelectMission == true)
		{
			Debug.Log(3);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("SelectZone");
			ProjectReferences.showSelectMission = false;
		} // end select zone
		
		if (ProjectReferences.showGameComplete == true)
		{
			ProjectReferences.AssetsloaderReference.LoadNewInterface("GameComplete");
			ProjectReferences.showGameComplete = false;
		} // end game complete
		
		if (ProjectReferences.showMissionList == true)
		{
			Debug.Log(4);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("SelectMissionZone1");
			ProjectReferences.showMissionList = false;
		} // end mission list
		
		if (ProjectReferences.showLoadingScreen == true)
		{
			// Sounds fade out over one second before the loading screen replaces the current
			// interface.
			ProjectReferences.SoundManagerRef.fadeOutTime = 1.0f;
			ProjectReferences.SoundManagerRef.StopSoundsWithFade();
			Debug.Log(5);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("LoadingScreen");
			ProjectReferences.showLoadingScreen = false;
		} // end loading screen
		
		if (ProjectReferences.showUpgradeScreen == true)
		{
			Debug.Log(6);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("Upgrades");
			ProjectReferences.showUpgradeScreen = false;
		} // end upgrade screen
		
		if (ProjectReferences.showCharacterSelection == true)
		{
				Debug.Log(7);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("CharacterSelect");
			ProjectReferences.showCharacterSelection = false;
		} // end character selection
		
		if (ProjectReferences.showTestDriveScreen == true)
		{
			Debug.Log(8);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("TestDrive");
			ProjectReferences.showTestDriveScreen = false;
		} // end test drive screen
		
		if (ProjectReferences.showOptionsScreen == true)
		{
			Debug.Log(9);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("Options");
			ProjectReferences.showOptionsScreen = false;
		} // end options screen
		
		if (ProjectReferences.showPrivacyScreen == true)
		{
			Debug.Log(10);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("OptionsPrivacy");
			ProjectReferences.showPrivacyScreen = false;
		} // end privacy screen
		
		if (ProjectReferences.showCreditsScreen == true)
		{
			Debug.Log(11);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("OptionsCredits");
			ProjectReferences.showCreditsScreen = false;
		} // end credits screen
		
		if (ProjectReferences.showZoneStory == true)
		{
			Debug.Log(12);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("StoryScreen");
			ProjectReferences.showZoneStory = false;
		} // end zone story
		
		if (ProjectReferences.showShop == true)
		{
			Debug.Log(13);
			ProjectReferences.AssetsloaderReference.LoadNewInterface("Shop");
			ProjectReferences.showShop = false;
		} // end shop
	} // end update
} // end class
