/*
 * Turns groups of shared components on and off through the ProjectReferences fields. Input and
 * asset loading form one group, and the UI and camera managers form another group that is enabled
 * or disabled together.
 */
using UnityEngine;

public class ScriptsManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ActivateInitialScripts()
	{
		ProjectReferences.InputManagerReference.enabled = true;
		ProjectReferences.AssetsloaderReference.enabled = true;
	}
	
	public void ActivateLevelRelatedScripts()
	{
		ProjectReferences.UIManagerReference.enabled = true;
		ProjectReferences.CameraManagerReference.enabled = true;
	}
	
	public void DeactivateLevelRelatedScripts()
	{
		ProjectReferences.UIManagerReference.enabled = false;
		ProjectReferences.CameraManagerReference.enabled = false;
	}
}
