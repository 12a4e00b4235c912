/*
 * Wraps iTween calls: each method packs its arguments into an iTween parameter Hashtable and
 * starts the matching tween on the given object. Every tween ignores Time.timeScale and names this
 * component's own GameObject as the oncomplete target. So each oncomplete string must be the name
 * of one of the private callbacks below. Those callbacks find a spawned prefab instance by its
 * "(Clone)" name and pass the finish event to that instance's manager, which is how popups and
 * fades get destroyed or move on after their animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CustomTween : MonoBehaviour {
	
	static Dictionary<string, int> methodToCall;
	
	static Dictionary<string, int> fadeToCall;
	
	static Dictionary<string, int> colorTweenToCall;

	// Use this for initialization
	void Start () {
		
	} // end start
	
	
	// Update is called once per frame
	void Update () {
		
	} // end update
	
	//***************
	// USE CUSTOM TWEEN
	internal bool CustomTweenType(string tweenType = "MoveTo", GameObject objToTween = null, float customX = 1.0f, 
			float customY = 1.0f, float customZ = 0.01f, float customTime = 1.0f, string easeType = "linear", 
			bool isLocal = false, string OnCompleteMethod = "OnCompleteTween", float customTweenDelay = 0.0f, string customTweenName = ""
	)
	{
		// x, y and z feed whichever property tweenType animates, and isLocal decides local or
		// world space for moves and rotations.
		Hashtable tweenParameters = new Hashtable();
		tweenParameters.Add("x", customX);
		tweenParameters.Add("y", customY);
		tweenParameters.Add("z", customZ);
		tweenParameters.Add("time",customTime);
		// ignoretimescale keeps the tween running even when Time.timeScale is 0.
		tweenParameters.Add("ignoretimescale", true);
		tweenParameters.Add("delay", customTweenDelay);
		tweenParameters.Add("name", customTweenName);
		tweenParameters.Add("easetype", easeType);
		tweenParameters.Add("islocal", isLocal);
		tweenParameters.Add("oncomplete", OnCompleteMethod);
		// iTween calls the oncomplete method by name on this GameObject, not on the tweened
		// object, so the callbacks must live in this class.
		tweenParameters.Add("oncompletetarget", gameObject);
		
		switch (tweenType)
        {
            case "MoveTo":
				iTween.MoveTo(objToTween, tweenParameters);
				return true;
			
			case "ScaleTo":
				iTween.ScaleTo(objToTween, tweenParameters);
				return true;
			
			case "MoveFrom":
				iTween.MoveFrom(objToTween, tweenParameters);
				return true;
			
			case "ScaleFrom":
				iTween.ScaleFrom(objToTween, tweenParameters);
				return true;
			
			case "RotateTo":
				iTween.RotateTo(objToTween, tweenParameters);
				return true;
			
				
			case "RotateFrom":
				iTween.RotateFrom(objToTween, tweenParameters);
				return true;
				
			case "RotateBy":
				iTween.RotateBy(objToTween, tweenParameters);
				return true;
				
            // An unknown tweenType still moves the object as MoveTo would, but returns false so
            // the caller can tell the type was not recognized.
            default:
				iTween.MoveTo(objToTween, tweenParameters);
				return false;

        } // end switch
		
	} // end custom tween
	
	//***************
	// USE CUSTOM MOVE TO
	internal void CustomMoveTo(Vector3[] customPath, GameObject objToTween = null, float customTime = 1.0f, string easeType = "linear",  string OnCompleteMethod = "OnCompleteTween")
	{
		Hashtable tweenParameters = new Hashtable();

		// A single point becomes a plain position target, and two or more points are passed as a
		// path. An empty array also takes the path branch, and a null array throws on Length.
		if (customPath.Length == 1)
			tweenParameters.Add("position", customPath[0]);
		else
			tweenParameters.Add("path", customPath);
		
		// Unlike CustomTweenType, no delay, name or islocal entry is set here, so iTween's
		// defaults apply.
		tweenParameters.Add("time",customTime);
		tweenParameters.Add("ignoretimescale", true);
		tweenParameters.Add("easetype", easeType);
		tweenParameters.Add("oncomplete", OnCompleteMethod);
		tweenParameters.Add("oncompletetarget", gameObject);
		
		iTween.MoveTo(objToTween, tweenParameters);
		
	} // end custom move
	
	//***************
	// USE CUSTOM FADE TYPE
	internal bool CustomFadeType(string tweenType = "FadeTo", GameObject objToTween = null, float customAlpha = 1.0f, 
			float customTime = 1.0f, string easeType = "linear", 
			string OnCompleteMethod = "OnCompleteTween", float customTweenDelay = 0.0f, string customTweenName = ""
	)
	{
		Hashtable tweenParameters = new Hashtable();
		tweenParameters.Add("alpha", customAlpha);
		tweenParameters.Add("time",customTime);
		tweenParameters.Add("ignoretimescale", true);
		tweenParameters.Add("delay", customTweenDelay);
		tweenParameters.Add("name", customTweenName);
		tweenParameters.Add("easetype", easeType);
		tweenParameters.Add("oncomplete", OnCompleteMethod);
		tweenParameters.Add("oncompletetarget", gameObject);
		
		switch (tweenType)
        {
            case "FadeTo":
				iTween.FadeTo(objToTween, tweenParameters);
				return true;
			
			case "FadeFrom":
				iTween.FadeFrom(objToTween, tweenParameters);
				return true;
				
            // An unknown fade type starts nothing and returns false, unlike the other switch
            // methods, whose default case still tweens.
            default:
				return false;

        } // end switch

	} // end custom tween fadetype
	
	
	//***************
	// USE CUSTOM COLOR TWEE
	internal bool CustomColorTween(Color customColor, string tweenType = "ColorTo", GameObject objToTween = null, float customTime = 1.0f, string easeType = "linear", 
			string OnCompleteMethod = "OnCompleteColorTween", string name = ""
	)
	{
	
		Hashtable tweenParameters = new Hashtable();
		tweenParameters.Add("color", customColor);
		tweenParameters.Add("time",customTime);
		// A fixed 0.05 second delay is always applied before the color change starts; callers
		// cannot change it.
		tweenParameters.Add("delay", 0.05f);
		tweenParameters.Add("ignoretimescale", true);
		tweenParameters.Add("easetype", easeType);
		tweenParameters.Add("oncomplete", OnCompleteMethod);
		tweenParameters.Add("oncompletetarget", gameObject);
		tweenParameters.Add("name", name);
		
		switch (tweenType)
        {
            case "ColorTo":
				iTween.ColorTo(objToTween, tweenParameters);
				return true;
			
			case "ColorFrom":
				iTween.ColorFrom(objToTween, tweenParameters);	
				return true;
				
            // Unknown types fall back to ColorTo and return false.
            default:
				iTween.ColorTo(objToTween, tweenParameters);
				return false;

        } // end switch
		
	} // end custom colorTween
	

	//***************
	// ON COMPLETE METHOD
	private void OnCompleteTween()
	{
	} // end on complete
	
	//***********************************
	// DESTROY SET CAMERA INTERFACE - ON COMPLETE TWEEN
	private void DestroySetCameraInterface()
	{
		// Runs when a tween whose oncomplete is "DestroySetCameraInterface" ends. The panel clone
		// must still exist and be active, because GameObject.Find returns null otherwise and the
		// GetComponent call would throw.
		GameObject.Find ("SetCameraPanel(Clone)").GetComponent<SetCameraManager>().DestroySetCameraInterface();
		
	} // end destroy set camera
	
	//***********************************
	// DESTROY IN GAME MENU - ON COMPLETE TWEEN
	private void DestroyInGameMenu()
	{
		GameObject.Find ("InGameMenu(Clone)").GetComponent<InGameMenuManager>().DestroyInGameMenu();
		
	} // end DestroyInGameMenu
	
	//***********************************
	// DESTROY TITLE SCREEN SETTINGS
	private void DestroyTitleScreenSettings()
	{
		GameObject.Find ("TitleScreenSettings(Clone)").GetComponent<TitleScreenSettings>().DestroyTitleScreenSettings();
	} // end destroy TitleScreenSettings
	
	
	//***********************************
	// DESTROY UPGRADE CONFIMATION
	private void DestroyUpgradeConfirmation()
	{
		GameObject.Find ("UpgradeConfirmation(Clone)").GetComponent<UpgradeConfirmation>().DestroyUpgradeConfirmation();
	} // end destroy UpgradeConfirmation
	
	//***********************************
	// DESTROY RESET CONFIMATION
	private void DestroyResetConfirmation()
	{
		GameObject.Find ("ResetConfirmation(Clone)").GetComponent<ResetConfirmation>().DestroyResetConfirmation();
	} // end destroy DestroyResetConfirmation

	//***********************************
	// READY TO LOAD A LEVEL
	private void ReadyForLoading()
	{
		// The three BlackForInterfaces callbacks all go to the same cover instance, so one fade
		// sequence can step through loading stages just by changing the oncomplete name.
		GameObject.Find ("BlackForInterfaces(Clone)").GetComponent<BlackForInterfaces>().ReadyForLoading();
	} // end readyForLoadingLevel
	
	//***********************************
	// REMOVE GAME AFTER FADE OUT
	private void CanRemoveGame()
	{
		// These callbacks look up the BlackForGame clone but call its BackForGame component, so
		// renaming either the prefab or the class means updating these strings and types together.
		GameObject.Find ("BlackForGame(Clone)").GetComponent<BackForGame>().CanRemoveGame();
	} // end CanRemoveGame
	
	
	//***********************************
	// RESTART GAME AFTER FADE OUT
	private void CanRestartGame()
	{
		GameObject.Find ("BlackForGame(Clone)").GetComponent<BackForGame>().CanRestartGame();
	} // end CanRestartGame
	

	//***********************************
	// MISSION FAILED AFTER FADE OUT
	private void MissionFailed()
	{
		GameObject.Find ("BlackForGame(Clone)").GetComponent<BackForGame>().MissionFailed();
	} // end MissionFailed
	
	//***********************************
	// SHOW THE LEVEL COMPLETE AFTER THE SCREEN COVER IS FADED IN
	private void ShowLevelComplete()
	{
		GameObject.Find ("BlackForGame(Clone)").GetComponent<BackForGame>().ShowLevelComplete();
	} // end ShowLevelComplete
	
	//***********************************
	// DESTROY BLACK FOR INTERFACES
	private void DestroyBackForInterfaces()
	{
		GameObject.Find ("BlackForInterfaces(Clone)").GetComponent<BlackForInterfaces>().DestroyBackForInterfaces();
	} // end DestroyBackForInterfaces
	
	
	//***********************************
	// START LOADING THE LVL
	private void StartLoadingLevel()
	{
		GameObject.Find ("BlackForInterfaces(Clone)").GetComponent<BlackForInterfaces>().StartLoadingLevel();
	} // end StartLoadingLevel
	
		//***********************************
	// DESTROY EXIT CONFIRMATION
	private void DestroyExitConfirmation()
	{
		GameObject.Find ("ExitConfirmation(Clone)").GetComponent<ExitConfirmation>().DestroyExitConfirmation();
	} // end destroy ExitConfirmation
	
	/// <summary>
	/// Callback named by FacebookNotAvailable's closing tweens. It hands control back to that popup
	/// so the popup can restore the screen beneath it and destroy itself.
	/// </summary>
	private void DestroyFacebookNotAvailable()
	{
		GameObject.Find ("FacebookNotAvailable(Clone)").GetComponent<FacebookNotAvailable>().DestroyFacebookNotAvailable();
	}
	
} // end class
