/*
 * Shows the failure screen. It writes ProjectReferences.reason into the Reason text and plays the
 * current profile's LevelFailed voice line. On Continue it sets showMissionList, and on Restart it
 * sets showLoadingScreen.
 */
using UnityEngine;

public class MissionFailedManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Debug.Log("LEVEL FAILED START");
		
		GameObject.Find("Reason").GetComponent<TextMesh>().text=ProjectReferences.reason;
		
		ProjectReferences.SoundManagerRef.AddFxSound("Character"+ProjectReferences.currentProfile+"_LevelFailed",1.0f,false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The null check comes first because Contains cannot be called on a null name.
		if(ProjectReferences.ClickManagerRef.GetClickedObjName()!=null)
		{
			if(ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("ButtonContinue"))
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				
				ProjectReferences.showMissionList=true;
			}
			
			if(ProjectReferences.ClickManagerRef.GetClickedObjName().Contains("ButtonRestart"))
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward",1,false);
				
				ProjectReferences.showLoadingScreen=true;
			}
		}
	}
}
