/*
 * Car-selection turntable. The left and right buttons move a 0-based index through the children of
 * the "turntable" child and show only the child whose name contains the 1-based number. Start sets
 * Level_0 and the matching Car_N to load, and Back or Escape returns to the title screen.
 */
using UnityEngine;

public class TempTurntableScript : MonoBehaviour {

	/// <summary>
	/// The index is 0-based and starts at 0; car names use currentCar + 1.
	/// </summary>
	private int currentCar;
	private GameObject turntableRef;
	
	// Use this for initialization
	void Start () {
	
		turntableRef = gameObject.transform.FindChild ("turntable").gameObject;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back" || Input.GetKeyDown(KeyCode.Escape))
		{
        	ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1);
        	ProjectReferences.showTitleScreen = true;
    	}
		
		
		if (ProjectReferences.ClickManagerRef.GetClickedObjName() != null)
		{
			
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() =="StartButton")
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
				ProjectReferences.GameManagerReference.levelToLoad = "Level_0";
				// For example, currentCar 0 gives "Car_1".
				ProjectReferences.GameManagerReference.carToLoad = "Car_"+(currentCar+1);
				ProjectReferences.showLoadingScreen = true;
			}
			
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() =="UpgradePreviewLeft")
			{
				
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
				currentCar--;
				
				// Wraps to the last child; with 3 children, going left from 0 gives 2.
				if (currentCar < 0)
					currentCar = turntableRef.transform.childCount - 1;
				
				for (int i = 0; i < turntableRef.transform.childCount; i++)
				{
					
					// Names are matched by substring, so any child containing the digits of
					// currentCar + 1 anywhere in its name is shown.
					if (turntableRef.transform.GetChild(i).name.Contains((currentCar+1).ToString()))
					{
						turntableRef.transform.GetChild(i).gameObject.SetActive(true);
					}
					else
						turntableRef.transform.GetChild(i).gameObject.SetActive(false);
					
				}
			}
			
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() =="UpgradePreviewRight")
			{
				ProjectReferences.SoundManagerRef.AddFxSound("ButtonForward", 1);
				currentCar++;
				
				// Wraps back to the first car after the last child.
				if (currentCar >= turntableRef.transform.childCount)
					currentCar = 0;
				
				for (int i = 0; i < turntableRef.transform.childCount; i++)
				{
					
					if (turntableRef.transform.GetChild(i).name.Contains((currentCar+1).ToString()))
					{
						turntableRef.transform.GetChild(i).gameObject.SetActive(true);
					}
					else
						turntableRef.transform.GetChild(i).gameObject.SetActive(false);
					
				}
			}
		}
	}
}
