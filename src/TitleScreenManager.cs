/*
 * Title menu. After ProjectReferences is ready, it shows a full-screen ad once per run. It
 * raycasts mouse releases on desktop and editor platforms, and touch starts on mobile and the
 * editors, to find the Play, Test Drive and Options buttons. Each press plays a sound, disables
 * this component and raises a ProjectReferences flag for some other code to switch screens. Menu,
 * home or escape opens an exit confirmation.
 */
using UnityEngine;

public class TitleScreenManager : MonoBehaviour {

	private bool showAdd;

	// Use this for initialization
	void Start () {
		
		// Adds ArrangeRight to the "RightSide1" object.
		GameObject.Find ("RightSide1").AddComponent<ArrangeRight>();
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The static titleAddShown keeps the ad from showing again when the title screen is built
		// again, and showAdd guards this instance.
		if (!ProjectReferences.titleAddShown && !showAdd && ProjectReferences.allReferencesDone )
		{	
			ProjectReferences.AdvertismentManagerRef.ShowFullScreenAdd(AdsSettings.bannerPreloader, 10);
			showAdd =true;
			ProjectReferences.titleAddShown = true;
		}
		
		//#########################################################
		// for testing in editor
		if (Application.platform == RuntimePlatform.OSXWebPlayer || 
			Application.platform == RuntimePlatform.OSXDashboardPlayer ||
			Application.platform == RuntimePlatform.WindowsWebPlayer ||
			Application.platform == RuntimePlatform.WindowsPlayer ||
			Application.platform == RuntimePlatform.WindowsEditor ||
			Application.platform == RuntimePlatform.OSXEditor ||
			Application.platform == RuntimePlatform.OSXPlayer
			)
		{
			// Acts on release of Fire1, using the mouse position.
			if (Input.GetButtonUp("Fire1"))
			{
				RaycastHit hit;
				
				Ray ray = ProjectReferences.MainCameraRef.camera.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast(ray, out hit))
				{
					if (hit.collider.name == "PlayButton")
					{
						ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
						enabled = false;
						ProjectReferences.showCharacterSelection = true;
					}
					
					if (hit.collider.name == "TestDriveButton")
					{	
						ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
						enabled = false;
						ProjectReferences.showTestDriveScreen = true;
					}
					
					if (hit.collider.name == "OptionsButton")
					{	
						ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
						enabled = false;
						ProjectReferences.showOptionsScreen = true;
					}
				}
			}
		}
		//##########################################################
		//for testing on mobile devices
		
		if (Application.platform == RuntimePlatform.Android ||
			Application.platform == RuntimePlatform.IPhonePlayer ||
			Application.platform == RuntimePlatform.WindowsEditor ||
			Application.platform == RuntimePlatform.OSXEditor
			)
		{
			
		
        // The editors are in both platform lists, so there a mouse release and a touch start are
        // both checked.
        if(Input.touchCount>0)
        {
            Touch touch=Input.GetTouch(0);
			
			if (touch.phase == TouchPhase.Began)
			{
				RaycastHit hit;
				
				Ray ray = ProjectReferences.MainCameraRef.camera.ScreenPointToRay (Input.GetTouch(0).position);
				if (Physics.Raycast(ray, out hit))
				{
					if (hit.collider.name == "PlayButton")
					{
						ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
						
						Debug.Log ("play pressed");
						
						enabled = false;
						ProjectReferences.showCharacterSelection = true;
					}
					 if (hit.collider.name == "TestDriveButton")
					{
						ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
						
						enabled = false;
						
						 // Only the touch path sets currentLoadedLevel before opening the test
						 // drive screen.
						 ProjectReferences.currentLoadedLevel = "Level_0";
				
						ProjectReferences.showTestDriveScreen = true;
						
					}
					
					if (hit.collider.name == "OptionsButton")
					{
						ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
						
						Debug.Log ("AAAAAAAAAAAAAAABBBBB");
						
						enabled = false;	
						ProjectReferences.showOptionsScreen = true;
					}
				}
			}
		}
		}
		
		//exit dialog
		if (ProjectReferences.InputManagerReference.menuButtonPressed ||
			ProjectReferences.InputManagerReference.homeButtonPressed ||
			ProjectReferences.InputManagerReference.escapeButtonPressed
			)
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1);
		
			// Disabling stops this Update so the menu ignores input while the dialog is open.
			enabled = false;
			
			GameObject exitConfirm =  (GameObject)Instantiate(Resources.Load ("Interfaces/ExitConfirmation"));
			// The dialog is parented to the main camera, 1.2 units in front of it and turned 180
			// degrees about Y.
			exitConfirm.transform.parent = ProjectReferences.MainCameraRef.transform;
			exitConfirm.transform.localPosition = new Vector3(0,0,1.2f);
			exitConfirm.transform.localEulerAngles = new Vector3(0,180,0);
		}
		
		
	}
	
}
