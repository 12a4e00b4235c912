/*
 * Animates the exit prompt in and out and acts on its two buttons. Start places the panel 1.3
 * units above its scene position and tweens it back down while scaling the SceneCover object up to
 * full size. Closing reverses both moves and destroys the panel through a CustomTween callback.
 */
using UnityEngine;

public class ExitConfirmation : MonoBehaviour {

	
	private GameObject blackBgRef;
	
	//***********************************
	// SET FOCUS
	void Start () {
		ProjectReferences.SoundManagerRef.AddFxSound("Pop-UpDown", 1.0f, false);
		blackBgRef = GameObject.Find("SceneCover");
		Vector3 targetPosition = gameObject.transform.localPosition;
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 1.3f, gameObject.transform.localPosition.z); 
		
		ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo", gameObject, targetPosition.x, targetPosition.y, targetPosition.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "OnCompleteTween");
		ProjectReferences.CustomTweenRef.CustomTweenType("ScaleTo", blackBgRef, 1.0f, 1.0f, 1.0f, 1.0f, iTween.EaseType.easeInOutExpo.ToString(), true, "OnCompleteTween");
		
	} // end start
	
	//***********************************
	// UPDATE
	void Update () {
	
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu_Back"|| Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1.0f, false);
			ProjectReferences.SoundManagerRef.AddFxSound("Pop-UpUp", 1.0f, false);
			Vector3 targetPosition = gameObject.transform.localPosition;
			// The oncomplete name routes back through CustomTween, which finds this clone and
			// calls DestroyExitConfirmation once the slide-out ends.
			ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo", gameObject, targetPosition.x, targetPosition.y + 1.3f, targetPosition.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "DestroyExitConfirmation");
			// Disabling the script stops further clicks or Escape presses from starting the close
			// again while the 0.5 second tween runs.
			enabled = false;
			ProjectReferences.CustomTweenRef.CustomTweenType("ScaleTo", blackBgRef, 0.01f, 0.01f, 0.01f, 0.4f, iTween.EaseType.easeInBack.ToString(), true, "OnCompleteTween");
			
		} // end back btn
		
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu_Buy")
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1.0f, false);
			Application.Quit();
			Debug.Log("QUIT");
		} // end buy
	} // end update
	
	//***********************************
	// DESTROY EXIT CONFIRMATION - ON COMPLETE TWEEN
	public void DestroyExitConfirmation()
	{
		
		// The title screen may be the scene's own object or a loaded clone; whichever one is found
		// gets its manager re-enabled before this panel is destroyed.
		if (GameObject.Find("TitleScreen") != null)
		{
			GameObject.Find("TitleScreen").GetComponent<TitleScreenManager>().enabled = true;
		}
		else
		{
			GameObject.Find("TitleScreen(Clone)").GetComponent<TitleScreenManager>().enabled = true;
		}
		
		
		Destroy(gameObject);
		
	} // end destroy ExitConfirmation
	
}
