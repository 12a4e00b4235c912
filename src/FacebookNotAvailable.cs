/*
 * Shows a sharing popup that slides in from 1.3 units above while the SceneCover scales up, then
 * slides out and destroys itself through a CustomTween callback. Start picks one of two child
 * panels from the save manager's time difference. The value "ShowFacebook" keeps the available
 * panel; any other value is shown as a number of hours to wait. Two more buttons open external
 * store pages.
 */
using UnityEngine;

public class FacebookNotAvailable : MonoBehaviour {

	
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
		
		// GameObject.Find only returns active objects, so both panels must be active when this
		// runs for the unused one to be found and hidden.
		if (ProjectReferences.SaveManagerRef.GetTimeDifference() == "ShowFacebook")
		{
			GameObject.Find ("FbNotAvailable").SetActive(false);
		}
		else
		{
			GameObject.Find ("FbAvailable").SetActive(false);
			GameObject.Find ("Menu_Wait").GetComponent<TextMesh>().text = "You have to wait " + ProjectReferences.SaveManagerRef.GetTimeDifference() + " hours to share again"; 
		}
		
	} // end start
	
	//***********************************
	// UPDATE
	void Update () {
	
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu_Back" || Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1.0f, false);
			ProjectReferences.SoundManagerRef.AddFxSound("Pop-UpUp", 1.0f, false);
			Vector3 targetPosition = gameObject.transform.localPosition;
			ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo", gameObject, targetPosition.x, targetPosition.y + 1.3f, targetPosition.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "DestroyFacebookNotAvailable");
			enabled = false;
			ProjectReferences.CustomTweenRef.CustomTweenType("ScaleTo", blackBgRef, 0.01f, 0.01f, 0.01f, 0.4f, iTween.EaseType.easeInBack.ToString(), true, "OnCompleteTween");
			
		} // end back btn
		
		// The clicked object names drag and scratch each open a fixed store page.
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "drag")
		{
			Debug.Log("aaaa");
			Application.OpenURL("market://details?id=com.example.promogame1");
		} 
		
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "scratch")
		{
			Debug.Log("bbbbb");
			Application.OpenURL("market://details?id=com.example.promogame2");
		}
		
	} // end update
	
	
	/// <summary>
	/// Closes the popup the same way as the back button, but without playing sounds, for callers
	/// outside this script.
	/// </summary>
	public void ClosePopup()
	{
		Vector3 targetPosition = gameObject.transform.localPosition;
		ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo", gameObject, targetPosition.x, targetPosition.y + 1.3f, targetPosition.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "DestroyFacebookNotAvailable");
		enabled = false;
		ProjectReferences.CustomTweenRef.CustomTweenType("ScaleTo", blackBgRef, 0.01f, 0.01f, 0.01f, 0.4f, iTween.EaseType.easeInBack.ToString(), true, "OnCompleteTween");
	}
	
	
	
	//***********************************
	// DESTROY FACEBOOK NOT AVAILABLE - ON COMPLETE TWEEN
	public void DestroyFacebookNotAvailable()
	{
		
		// Returns control to whichever screen is present. An upgrades screen gets its manager
		// re-enabled; otherwise an in-game menu is moved to local (0, 0, 1.2). If neither exists,
		// the popup is simply destroyed.
		if (GameObject.Find("Upgrades(Clone)") != null)
		{
			GameObject.Find("Upgrades(Clone)").GetComponent<UpgradesManager>().enabled = true;
		}
		else if(GameObject.Find("InGameMenu(Clone)") != null)
		{
			GameObject.Find("InGameMenu(Clone)").transform.localPosition = new Vector3(0.0f, 0.0f, 1.2f);
		}
		
		Destroy(gameObject);
		
	} // end destroy FacebookNotAvailable
	
}
