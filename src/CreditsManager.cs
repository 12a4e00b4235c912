using UnityEngine;

public class CreditsManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	} // end start
	
	
	// Update is called once per frame
	void Update () {
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() != null || Input.GetKeyDown(KeyCode.Escape))
		{
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back" || Input.GetKeyDown(KeyCode.Escape))
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1.0f, false);
				ProjectReferences.showOptionsScreen = true;
				
			} // enbd back btn
		} // end if clickedobj != 0
	} // end update
	
} // end class
