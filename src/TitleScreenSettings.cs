/*
 * Options panel that starts 0.13 above its place and tweens down into it over 0.5 seconds. When
 * Menu_Resume is clicked, it tweens back up by 0.13, naming DestroyTitleScreenSettings as the
 * completion method. That method turns TitleScreenManager back on and destroys the panel.
 */
using UnityEngine;

public class TitleScreenSettings : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The final position is saved before the object is raised, so the tween ends where the
		// panel was placed.
		Vector3 tempSaveVector = gameObject.transform.localPosition;
		
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, 
														gameObject.transform.localPosition.y + 0.13f , 
														gameObject.transform.localPosition.z);
		
		ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo", gameObject, tempSaveVector.x, tempSaveVector.y, tempSaveVector.z,
													 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "OnCompleteTween", 0, string.Empty);
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu_Resume")
		{
			Vector3 tempSaveVector = gameObject.transform.localPosition;
		
			ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo", gameObject, tempSaveVector.x, tempSaveVector.y+0.13f, tempSaveVector.z,
													 0.5f, iTween.EaseType.easeInExpo.ToString(), true, "DestroyTitleScreenSettings", 0, string.Empty);
			
			
			
			// Disabled so a repeated Menu_Resume click cannot start the exit tween twice.
			enabled = false;
		}
	}
	
	
	/// <summary>
	/// Destroys the title screen settings.
	/// </summary>
	public void DestroyTitleScreenSettings()
	{
		// The title screen may have been instantiated with a "(Clone)" suffix, so a failed lookup
		// on the plain name falls through to the catch, which tries the clone name.
		try{
			GameObject.Find("TitleScreen").GetComponent<TitleScreenManager>().enabled = true;
		}
		catch
		{
			GameObject.Find("TitleScreen(Clone)").GetComponent<TitleScreenManager>().enabled = true;
		}
		
		Destroy (gameObject);
	}
	
}
