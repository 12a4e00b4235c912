/*
 * Turns keys and screen touches into flags that other scripts read. Update clears the touch flags,
 * mirrors the Home, Escape, Menu and arrow keys, then raycasts every touch and sets flags by the
 * name of the HUD collider it hits. Brake, acceleration and steering flags are therefore true only
 * in frames where a touch holds that control, while forwardDirection and the stored touch
 * positions persist until changed.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {
	
	public bool homeButtonPressed;
	public bool escapeButtonPressed;
	public bool menuButtonPressed;
	
	public Vector2 accelerationTouchPosition;
	
	public bool leftArrowPressed;
	public bool rightArrowPressed;
	public bool upArrowPressed;
	public bool downArrowPressed;
	
	public bool accelerationPressed;	
	public bool brakePressed;
	public bool reversePressed;
	
	public Vector3 accelerationHitPoint;
	
	public bool handOnWheel;
	public Vector2 handOnWheelHitPoint;
	public bool firstTouchOfTheWheel;
	public Vector2 firstTouchOfTheWheelHitPoint;
	
	public bool forwardDirection;
	
	/// <summary>
	/// Start sets this to 256, which has only bit 8 set, so touch raycasts hit only colliders on
	/// layer 8.
	/// </summary>
	private int leyerMask;
	
	public bool setCamera;

	// Use this for initialization
	void Start () 
	{
		leyerMask=256;
		
		forwardDirection=true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Must come first, because the touch loop only ever sets these flags to true.
		ResetVariables();
		
		if(Input.GetKey(KeyCode.Home))
		{
			Debug.Log("home");
			
			homeButtonPressed=true;
		}
		else
		{
			homeButtonPressed=false;
		}
		
		if(Input.GetKey(KeyCode.Escape))
		{
			escapeButtonPressed=true;
		}
		else
		{
			escapeButtonPressed=false;
		}
		
		if(Input.GetKey(KeyCode.Menu))
		{
			Debug.Log("menu");
			menuButtonPressed=true;
		}
		else
		{
			menuButtonPressed=false;
		}
		
		if(Input.GetKey(KeyCode.UpArrow))
		{
			upArrowPressed=true;
		}
		else
		{
			upArrowPressed=false;
		}
		
		if(Input.GetKey(KeyCode.DownArrow))
		{
			downArrowPressed=true;
		}
		else
		{
			downArrowPressed=false;
		}
		
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			leftArrowPressed=true;
		}
		else
		{
			leftArrowPressed=false;
		}
		
		if(Input.GetKey(KeyCode.RightArrow))
		{
			rightArrowPressed=true;
		}
		else
		{
			rightArrowPressed=false;
		} 
		
		// Touches are tested separately, so brake, throttle and wheel can be held together. If two
		// touches hit one control, the later touch's position wins.
		if (Input.touchCount > 0)
 		{
  			for(int i=0;i<Input.touchCount;i++)
  			{
  				Touch noulTouch;
  				
  				noulTouch=Input.GetTouch(i);
  
   				RaycastHit hit;

   				Ray ray = ProjectReferences.MainCameraRef.camera.ScreenPointToRay(Input.GetTouch(i).position);
 
   				if (Physics.Raycast(ray, out hit,Mathf.Infinity,leyerMask))
   				{
   					if(hit.collider.name=="HUD_Break")
   					{
   						// The brake sound plays only on the touch's first frame, and only when the
   						// front-left wheel spins faster than 90 rpm in either direction.
   						if(Input.GetTouch(i).phase==TouchPhase.Began)
   						{
   							Debug.Log(GameObject.Find(ProjectReferences.GameManagerReference.carToLoad).GetComponentInChildren<Car>().frontLeft.rpm);
   							
   							if(Mathf.Abs(GameObject.Find(ProjectReferences.GameManagerReference.carToLoad).GetComponentInChildren<Car>().frontLeft.rpm)>90)
   							{
   								ProjectReferences.SoundManagerRef.AddFxSound("Brake_01",1,false);	
   							}
   						}
   						
   						brakePressed=true;
   					}
   					
   					if(hit.collider.name=="HUD_Acceleration")
   					{	
   						accelerationPressed=true;
						
						accelerationTouchPosition=noulTouch.position;	
   						
   						accelerationHitPoint=hit.point;
   					}
   					
   					// The sliders set the gear directly, while the direction indicator below
   					// toggles it.
   					if(hit.collider.name=="HUD_ForwardSlider")
   					{
   						accelerationPressed=true;
						
						forwardDirection=true;
   					}
   					
   					if(hit.collider.name=="AccelerationButton")
   					{
   						accelerationPressed=true;
						
						accelerationTouchPosition=noulTouch.position;
   					}
   					
   					if(hit.collider.name=="HUD_BackwardsSlider")
   					{
   						accelerationPressed=true;
						
						forwardDirection=false;
   					}
   					
   					if(hit.collider.name=="HUD_DirectionIndicator")
   					{
   						// Acting on Ended flips the gear once per tap rather than on every frame
   						// the finger stays down.
   						if(Input.GetTouch(i).phase==TouchPhase.Ended)
   						{
   							ProjectReferences.SoundManagerRef.AddFxSound("GearChange",1,false);
   							
   							forwardDirection=!forwardDirection;
   						}
   					}
   					
   					if(hit.collider.name=="HUD_SteeringWheel_Collider")
   					{
   						// The first frame stores where the grip began, and later frames update
   						// only the current hand position.
   						if(noulTouch.phase==TouchPhase.Began)
   						{
   						 	handOnWheel=true;
   						 	
   						 	firstTouchOfTheWheel=true;
   							
   							firstTouchOfTheWheelHitPoint=noulTouch.position;
   						}
   						else
   						{
   							handOnWheel=true;
   							
   							handOnWheelHitPoint=noulTouch.position;
   						}
   						
   					}
   				}
			}
		}
	}
	
	private void ResetVariables()
	{
		brakePressed=false;
		accelerationPressed=false;
		
		handOnWheel=false;
		firstTouchOfTheWheel=false;
		
		setCamera=false;
	}
}
