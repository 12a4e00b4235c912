/*
 * The following camera, on the Main Camera. Car.SetCameraProperties gives it the truck and its
 * values, SetCameraManager changes them. While ScriptsManager keeps it enabled, LateUpdate eases
 * the camera behind the target at distance and height, turned about it by rotation.y (the reverse
 * values when the truck goes backwards or the back camera is on), keeps it in front of anything
 * between the truck and the camera, and looks at the truck's front point.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour {

	public Transform target;
	public Transform watchPointForward;
	public Transform rayCastOrigin;

	public float height;
	public float distance;
	public Vector3 rotation;

	public float reverseHeight;
	public float reverseDistance;
	public Vector3 rotationReverse;

	public float damping;

	// the truck, while the camera looks at something else (the cargo)
	private Transform originalTarget;

	//***********************************
	// FOLLOW - after the truck has moved this frame
	void LateUpdate () 
	{
		// the truck sets the target in its Start, a frame after the level is loaded
		if (!target)
		{
			return;
		}

		bool reverse = !ProjectReferences.InputManagerReference.forwardDirection || ProjectReferences.backCameraIsActive;

		float angle = target.eulerAngles.y + (reverse ? rotationReverse.y : rotation.y);
		Vector3 offset = Quaternion.Euler(0, angle, 0) * new Vector3(0, reverse ? reverseHeight : height, -(reverse ? reverseDistance : distance));

		transform.position = Vector3.Lerp(transform.position, target.position + offset, damping * Time.deltaTime);

		// whatever stands between the truck and the camera pulls the camera in front of it
		RaycastHit hit;
		Vector3 toCamera = transform.position - rayCastOrigin.position;

		if (Physics.Raycast(rayCastOrigin.position, toCamera, out hit, toCamera.magnitude))
		{
			transform.position = hit.point;
		}

		transform.LookAt(originalTarget ? target : watchPointForward);
	} // end late update

	//***********************************
	// CARGO SHOT - SimpleParkingGame
	public void ChangeCameraTarget(Transform newTarget)
	{
		originalTarget = target;
		target = newTarget;
	} // end change camera target

	public void ReturnToOriginalTarget()
	{
		target = originalTarget;
		originalTarget = null;
	} // end return to original target
} // end class
