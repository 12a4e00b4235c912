/*
 * Tilts the object slowly from the device accelerometer, keeping both X and Y rotation within
 * about ±5 degrees at 3 degrees per second. On Android, iPhone and the Windows editor it first
 * disables the object's Animation.
 */
using UnityEngine;

public class TitleParalax : MonoBehaviour {
	
	private float rotationX;
	private float rotationY;
	private float speed;
	
	// Use this for initialization
	void Start () {
		
		//we need a really low maximum speed
		speed = 3.0f;
		
		
		
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			gameObject.GetComponent<Animation>().enabled = false;
		}
	
	}
	
	// Update is called once per frame
	void Update () {

		rotationX = gameObject.transform.localEulerAngles.x;
		rotationY = gameObject.transform.localEulerAngles.y;
		
		// Euler angles read as 0 to 360, so they are mapped to -180 to 180 for the ±5 limits to
		// work; 355 becomes -5.
		if (rotationX > 180)
		{
			rotationX = rotationX -360;
		}
		
		if (rotationY > 180)
		{
			rotationY = rotationY -360;
		}

		// Y acceleration above -0.3 tilts one way and below -0.4 the other; between the two, X
		// holds still.
		if (Input.acceleration.y > -0.3 & rotationX - speed * Time.deltaTime > -5)
			rotationX = rotationX - speed*Time.deltaTime;
		
		if (Input.acceleration.y < -0.4 & rotationX + speed * Time.deltaTime < 5)
			rotationX = rotationX + speed*Time.deltaTime;
		
		if (Input.acceleration.x > 0.1 & rotationY + speed * Time.deltaTime < 5)
			rotationY = rotationY + speed*Time.deltaTime;
		
		if (Input.acceleration.x < -0.1 & rotationY - speed * Time.deltaTime > -5)
			rotationY = rotationY - speed*Time.deltaTime;
		
		
		gameObject.transform.localEulerAngles = new Vector3(rotationX, rotationY, 0);
			
		
	}
}
