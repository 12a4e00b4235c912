/*
 * Runs the pause menu shown during a race. Start pauses the race timer and slides the menu down
 * from 1.3 units above its placed position, and Update polls the click manager for Resume, Main
 * Menu, Restart and Shop. Every exit passes through DestroyInGameMenu, which resumes the timer.
 * Main Menu and Restart then hand over to a BlackForGame object with a command string.
 */
using UnityEngine;

public class InGameMenuManager : MonoBehaviour {
	
	GameObject shopInterface;
	
	Vector3 currentCameraPoz;
	
	GameObject levelHolderRef;
	
	GameObject currentCarRef;	
	
	// Use this for initialization
	void Start () 
	{
		ProjectReferences.SoundManagerRef.AddFxSound("Pop-UpDown",1,false);
		
		ProjectReferences.TimerManagerRef.PauseTimer();

		Vector3 currentMenuPoz=gameObject.transform.localPosition;

		// The menu is shifted up by 1.3 and tweened back to the saved position, so it slides into
		// view.
		gameObject.transform.localPosition=new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y + 1.3f,gameObject.transform.localPosition.z);
	
		ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo",gameObject,currentMenuPoz.x,currentMenuPoz.y,currentMenuPoz.z,0.5f,iTween.EaseType.easeInExpo.ToString(),true,"OnCompleteTween",0.0f,string.Empty);
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if(ProjectReferences.ClickManagerRef.GetClickedObjName()=="Menu_Resume" || Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
			
			ProjectReferences.SoundManagerRef.AddFxSound("Pop-UpUp",1,false);
			
			ProjectReferences.UIManagerReference.EnableInterface();

			Vector3 currentMenuPoz=gameObject.transform.localPosition;

			// Slides up again and names DestroyInGameMenu as the completion callback, so the menu
			// is removed only once it is out of view.
			ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo",gameObject,currentMenuPoz.x,currentMenuPoz.y + 1.3f,currentMenuPoz.z,0.5f,iTween.EaseType.easeInExpo.ToString(),true,"DestroyInGameMenu",0.0f,string.Empty);

			// Keeps this branch, and its sounds, from firing again while the slide runs.
			this.enabled=false;
		}

		if(ProjectReferences.ClickManagerRef.GetClickedObjName()=="Menu_MainMenu")
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);

			// Destroy is deferred to the end of the frame, so the lines below still run.
			DestroyInGameMenu();
			
			GameObject backForGame=(GameObject)GameObject.Instantiate(Resources.Load( "Loading/BlackForGame"));
			
			backForGame.GetComponent<BackForGame>().CustomConstructorBackForGame("CanRemoveGame");
		}

		if(ProjectReferences.ClickManagerRef.GetClickedObjName()=="Menu_Restart")
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);

			DestroyInGameMenu();

			GameObject backForGame=(GameObject)GameObject.Instantiate(Resources.Load( "Loading/BlackForGame"));
		
			backForGame.GetComponent<BackForGame>().CustomConstructorBackForGame("CanRestartGame");
			
			// A null clip silences the engine audio source for the restart.
			ProjectReferences.SoundManagerRef.engineAudioSource.clip=null;
		}

		if(ProjectReferences.ClickManagerRef.GetClickedObjName()=="Menu_Shop")
		{
			gameObject.transform.localPosition=new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y,0.0f);

		    	GameObject notAvailable=(GameObject)GameObject.Instantiate(Resources.Load( "Interfaces/FacebookNotAvailable"));

		    	notAvailable.transform.parent=ProjectReferences.MainCameraRef.transform;

			notAvailable.transform.localPosition=new Vector3(0.0f,-0.0f,1.2f);

			notAvailable.transform.localEulerAngles=new Vector3(0,180,0);
		}
	}
	
	public void RestoreGame()
	{
		gameObject.SetActive(true);
		
		levelHolderRef.SetActive(true);
		
		currentCarRef.SetActive(true);
		
		ProjectReferences.MainCameraRef.transform.position=currentCameraPoz;
		
		ProjectReferences.MainCameraRef.GetComponent<CameraManager>().enabled=true;
	}
	
	/// <summary>
	/// Every close path runs this, because it resumes the timer paused in Start and clears the UI
	/// manager's menu flag.
	/// </summary>
	public void DestroyInGameMenu()
	{
		ProjectReferences.TimerManagerRef.ResumeTimer();
		
		Destroy(gameObject);
		
		ProjectReferences.UIManagerReference.menuPanelIsActive=false;
	}
}
