/*
 * Shows a confirmation panel that slides in from 1.3 units above its resting spot while the
 * SceneCover backdrop scales up, then waits for a click. Back or Escape slides it away. Menu_Buy
 * first wipes every PlayerPrefs key and then slides it away. Both exits disable this script and
 * pass DestroyResetConfirmation as the tween's completion name; that method re-enables the options
 * screen's manager and removes the panel.
 */
using UnityEngine;

public class ResetConfirmation : MonoBehaviour {
	
	private GameObject blackBgRef;
	
	// Use this for initialization
	void Start () {
		ProjectReferences.SoundManagerRef.AddFxSound ("Pop-UpDown", 1f, false);
		
		// The backdrop is looked up once here, and both close paths scale this same object back
		// down to 0.01.
		blackBgRef = GameObject.Find ("SceneCover");
		
		
		Vector3 temp;
		
		// The resting position is kept before the offset so MoveTo eases back to it. For example,
		// a panel resting at y 0 starts at 1.3 and ends at 0.
		temp = gameObject.transform.localPosition;
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 1.3f, gameObject.transform.localPosition.z); 
		
		ProjectReferences.CustomTweenRef.CustomTweenType ("MoveTo", gameObject, temp.x, temp.y, temp.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "OnCompleteTween", 0, string.Empty);
		ProjectReferences.CustomTweenRef.CustomTweenType ("ScaleTo", blackBgRef, 1f, 1f, 1f, 1f, iTween.EaseType.easeInOutExpo.ToString(), true, "OnCompleteTween", 0, string.Empty);
	}
	
	// Update is called once per frame
	void Update () {
		if((ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu_Back") || Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound ("ButtonBack", 1f, false);
			ProjectReferences.SoundManagerRef.AddFxSound ("Pop-UpUp", 1f, false);
			
			Vector3 temp;
		
			temp = gameObject.transform.localPosition;
			
			ProjectReferences.CustomTweenRef.CustomTweenType ("MoveTo", gameObject, temp.x, temp.y + 1.3f, temp.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "DestroyResetConfirmation", 0, string.Empty);
			// Disabling the script stops Update from starting the close tweens again on later
			// frames while the 0.5 second slide runs.
			this.enabled = false;
			ProjectReferences.CustomTweenRef.CustomTweenType ("ScaleTo", blackBgRef, 0.01f, 0.01f, 0.01f, 0.4f, iTween.EaseType.easeInBack.ToString(), true, "OnCompleteTween", 0, string.Empty);
		}
		
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu_Buy")
		{
			ProjectReferences.SoundManagerRef.AddFxSound ("ButtonForward", 1f, false);
			
			// This clears every key for all profiles, settings included. SaveManager's getters
			// rebuild their defaults when each key is next read.
			PlayerPrefs.DeleteAll();
			
			Vector3 temp;
		
			temp = gameObject.transform.localPosition;
			
			ProjectReferences.CustomTweenRef.CustomTweenType ("MoveTo", gameObject, temp.x, temp.y + 1.3f, temp.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "DestroyResetConfirmation", 0, string.Empty);
			this.enabled = false;
			ProjectReferences.CustomTweenRef.CustomTweenType ("ScaleTo", blackBgRef, 0.01f, 0.01f, 0.01f, 0.4f, iTween.EaseType.easeInBack.ToString(), true, "OnCompleteTween", 0, string.Empty);
		}
	}
	
	public void DestroyResetConfirmation()
	{
		// The options manager is turned back on before the panel is destroyed.
		GameObject.Find ("Options(Clone)").GetComponent <OptionsManager>().enabled = true;
		Destroy(gameObject);
	}
}
