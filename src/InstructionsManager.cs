/*
 * Closes the instructions screen through the UI manager when the Menu_Back button is clicked.
 */
using UnityEngine;

public class InstructionsManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(ProjectReferences.ClickManagerRef.GetClickedObjName()=="Menu_Back")
		{
			ProjectReferences.UIManagerReference.DisableInstrutions();
		}
	}
}
