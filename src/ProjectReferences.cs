/*
 * Sits on the managers' object and holds, as static fields, everything the scripts share: the
 * managers, the loaded interface, level and truck, the player's choices and the screen flags that
 * GameManager reads. Awake finds every reference, so the other scripts' Start can use them.
 */
using UnityEngine;

/// <summary>
/// Since these fields are static and not readonly, GameHost snapshots them and puts them back, so
/// every host starts with the same values, such as damage 100 and every flag false.
/// </summary>
public class ProjectReferences : MonoBehaviour {
	
	//*****************************
	// OBJECTS
	public static GameObject MainCameraRef;
	/// <summary>
	/// Set by UIManager when it opens the in-game menu; DisableInterface later closes that menu
	/// through it.
	/// </summary>
	public static GameObject InGameMenuRef;
	/// <summary>
	/// AssetsLoader sets this and currentLoadedInterface. A destroyed object tests false in Unity's
	/// boolean checks.
	/// </summary>
	public static GameObject currentLoadedCar;
	public static GameObject currentLoadedInterface;
	
	//*****************************
	// MANAGERS
	public static GameManager GameManagerReference;
	public static SaveManager SaveManagerRef;
	public static SoundManager SoundManagerRef;
	public static ClickManager ClickManagerRef;
	public static InputManager InputManagerReference;
	public static CustomTween CustomTweenRef;
	public static TimeManager TimerManagerRef;
	public static ScriptsManager ScriptsManagerReference;
	public static AssetsLoader AssetsloaderReference;
	public static BlockerManager BlockerManagerReference;
	public static UIManager UIManagerReference;
	public static CameraManager CameraManagerReference;
	public static AdvertisementManager AdvertismentManagerRef;
	
	//*****************************
	// GAME STATE
	public static string currentLoadedLevel;
	public static string currentSelectedZone;
	public static string reason;
	public static int currentProfile;
	/// <summary>
	/// Health, with 100 meaning whole; UIManager shows 100 minus this value as the damage percent.
	/// </summary>
	public static float damage = 100.0f;
	
	public static bool allReferencesDone;
	public static bool titleAddShown;
	public static bool parkingComplete;
	public static bool backCameraIsActive;
	public static bool fromGame;
	/// <summary>
	/// BlackForInterfaces sets this once the screen is covered.
	/// </summary>
	public static bool playTheGame;
	
	//*****************************
	// SCREENS TO SHOW (GameManager loads them)
	public static bool showTitleScreen;
	public static bool showSelectMission;
	public static bool showGameComplete;
	public static bool showMissionList;
	public static bool showLoadingScreen;
	public static bool showUpgradeScreen;
	public static bool showCharacterSelection;
	public static bool showTestDriveScreen;
	public static bool showOptionsScreen;
	public static bool showPrivacyScreen;
	public static bool showCreditsScreen;
	public static bool showZoneStory;
	public static bool showShop;
	
	//*****************************
	// FIND ALL THE REFERENCES
	void Awake () {
		
		// Found by name, so the camera must be called "Main Camera".
		MainCameraRef = GameObject.Find("Main Camera");
		
		// FindObjectOfType gives null when no object has the component.
		GameManagerReference = FindObjectOfType(typeof(GameManager)) as GameManager;
		SaveManagerRef = FindObjectOfType(typeof(SaveManager)) as SaveManager;
		SoundManagerRef = FindObjectOfType(typeof(SoundManager)) as SoundManager;
		ClickManagerRef = FindObjectOfType(typeof(ClickManager)) as ClickManager;
		InputManagerReference = FindObjectOfType(typeof(InputManager)) as InputManager;
		CustomTweenRef = FindObjectOfType(typeof(CustomTween)) as CustomTween;
		TimerManagerRef = FindObjectOfType(typeof(TimeManager)) as TimeManager;
		ScriptsManagerReference = FindObjectOfType(typeof(ScriptsManager)) as ScriptsManager;
		AssetsloaderReference = FindObjectOfType(typeof(AssetsLoader)) as AssetsLoader;
		BlockerManagerReference = FindObjectOfType(typeof(BlockerManager)) as BlockerManager;
		UIManagerReference = FindObjectOfType(typeof(UIManager)) as UIManager;
		CameraManagerReference = FindObjectOfType(typeof(CameraManager)) as CameraManager;
		AdvertismentManagerRef = FindObjectOfType(typeof(AdvertisementManager)) as AdvertisementManager;
		
		// Set after every lookup above, so when it is true, Awake has finished.
		allReferencesDone = true;
		
	} // end awake
	
} // end class
