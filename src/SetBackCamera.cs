using UnityEngine;

public class SetBackCamera : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == gameObject.name)
		{
			ProjectReferences.backCameraIsActive = !ProjectReferences.backCameraIsActive;
		}
	}
}
