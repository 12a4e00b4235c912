using UnityEngine;



public class VibrateOnCollisions1 : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{}
		
	
	// Update is called once per frame
	void Update ()
	{}
	
	void OnCollisionStay(Collision collision)
	{
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
		if(ProjectReferences.currentLoadedLevel != "Level_0")
		{
			try
			{
				//if it's car we're talking about
				if(collision.contacts[0].thisCollider.transform.tag != "Wheels")
				{
					//in always-on mode , instantiate the particle system when we are hit by cars
					GameObject temp = (GameObject)Instantiate(Resources.Load("HitAnimation"));
				
					//add sound
					int hitNumber = Random.Range(1,5);				
					ProjectReferences.SoundManagerRef.AddFxSound("Carhit0" + hitNumber,1,false);				
					
				
					//aadjust position to the thing that was hit - correctly
					temp.transform.position = collision.contacts[0].point;
					
				
					Debug.Log(collision.contacts[0].thisCollider.transform.name);
					
					
					//lower damage
					gameObject.GetComponent<Car>().damage -= collision.relativeVelocity.magnitude * 5;					
					
					//set a floor to the health counter
					if(gameObject.GetComponent<Car>().damage < 0)
					{
						gameObject.GetComponent<Car>().damage = 0;
					}	
					
					//show damage
					ProjectReferences.UIManagerReference.UpdateDamage(gameObject.GetComponent<Car>().damage);
										
		
					Debug.Log(collision.relativeVelocity.magnitude);
				
					//destroy instantiated animation - particle system + . . .
					Destroy(temp,2);
				
				}//end of if that checks if hit object has car tag. . stops wheels from making the exhaust smoke
			}
			catch
			{}
		}//end of if that makes hits work only when we are not on the main menu
	
	}//end of Collision Enter cantion
	
}//end of script
