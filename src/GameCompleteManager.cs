using UnityEngine;

public class GameCompleteManager : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		ProjectReferences.SoundManagerRef.AddFxSound("Character" + ProjectReferences.currentProfile + "_Congratulations", 1.0f, false);
	} // end start
	
	// Update is called once per frame
	void Update () {
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() != null)
		{
			if (ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("BG"))
			{
				ProjectReferences.showTitleScreen = true ;
			}
		} // end if clickedobj = null
	} // enbd update
	
} // end class
