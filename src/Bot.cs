/*
 * The police car of the chase levels (PoliceCar911). StartPoliceScript calls StartBot when the
 * truck drives into its trigger; from then on the car turns toward the truck and closes in on it.
 */
using UnityEngine;

public class Bot : MonoBehaviour {
	
	public float speed = 8.0f;
	
	private bool chasing;
	
	//***********************************
	// START THE CHASE
	public void StartBot()
	{
		chasing = true;
	} // end start bot
	
	// Update is called once per frame
	void Update () {
		
		if (chasing)
		{
			//the truck, at the police car's height
			Vector3 target = ProjectReferences.currentLoadedCar.transform.position;
			target.y = transform.position.y;
			
			transform.LookAt(target);
			
			//move closer, without passing the truck
			Vector3 toTarget = target - transform.position;
			float step = speed * Time.deltaTime;
			
			if (toTarget.magnitude > step)
				transform.position = transform.position + toTarget * (step / toTarget.magnitude);
		}
	} // end update
	
} // end class
