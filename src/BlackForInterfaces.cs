/*
 * The black cover of a level load (view Loading/BlackForInterfaces, put in by the loading screen).
 * It fades out to show the loading screen, fades in again, sets playTheGame under the cover so that
 * GameManager loads the level, then fades out on the level and removes itself. Each step is a
 * CustomTween callback.
 */
using UnityEngine;

public class BlackForInterfaces : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		//in front of the interfaces and the popups
		transform.parent = ProjectReferences.MainCameraRef.transform;
		transform.localPosition = new Vector3(0,0,1.0f);
		transform.localEulerAngles = new Vector3(0,180,0);
		
		//show the loading screen
		ProjectReferences.CustomTweenRef.CustomFadeType("FadeTo", gameObject, 0.0f, 0.5f, "linear", "ReadyForLoading");
		
	} // end start
	
	//***********************************
	// THE LOADING SCREEN IS SHOWN - COVER IT AGAIN
	public void ReadyForLoading()
	{
		ProjectReferences.CustomTweenRef.CustomFadeType("FadeTo", gameObject, 1.0f, 0.5f, "linear", "StartLoadingLevel", 0.5f);
	} // end ready for loading
	
	//***********************************
	// THE SCREEN IS COVERED - LOAD THE LEVEL AND SHOW IT
	public void StartLoadingLevel()
	{
		ProjectReferences.playTheGame = true;
		
		ProjectReferences.CustomTweenRef.CustomFadeType("FadeTo", gameObject, 0.0f, 0.5f, "linear", "DestroyBackForInterfaces");
	} // end start loading level
	
	//***********************************
	// REMOVE THE COVER
	public void DestroyBackForInterfaces()
	{
		Destroy(gameObject);
	} // end destroy
	
} // end class
