/*
 * Keeps a group of buttons at the right edge of the screen whatever its aspect (TitleScreenManager
 * adds it to RightSide1): at the group's depth the camera sees depth * tan(fov / 2) up and down,
 * and that times width / height to the right.
 */
using UnityEngine;

public class ArrangeRight : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		
		Transform cameraTransform = ProjectReferences.MainCameraRef.transform;
		
		//the group as the camera sees it, moved to the right edge
		Vector3 seen = cameraTransform.InverseTransformPoint(transform.position);
		seen.x = seen.z * Mathf.Tan(ProjectReferences.MainCameraRef.camera.fieldOfView * Mathf.Deg2Rad / 2) * Screen.width / Screen.height;
		
		transform.position = cameraTransform.TransformPoint(seen);
		
	} // end update
	
} // end class
