using UnityEngine;

public class WheelAlignment : MonoBehaviour
{
	
	//which WC should we follow
	public WheelCollider CorrespondingCollider;
	
	//private variables to contain stuff
	private float RotationValue;
			
	// Use this for initialization
	void Start ()
	{}
		
	
	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;
		
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		
		Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit,
			CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius);

		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler (RotationValue, CorrespondingCollider.steerAngle, 0);
				
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime; 
	}//end of update function
}
