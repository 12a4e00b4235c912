/*
 * Turns mouse or first-touch input into per-frame pointer state and exposes it through getters
 * that menu and game scripts read. It does this by raycasting from the main camera against the
 * layers in mask 256. Every Update first clears all fields, so the values describe only the
 * current frame. A reader whose Update runs earlier in the same frame sees the previous frame's
 * result. In the editors both the mouse and the touch branch run, and the touch branch comes
 * second, so it can overwrite what the mouse branch set.
 */
using UnityEngine;

public class ClickManager : MonoBehaviour {
	
	private string clickedObject;
	private string hoverObject;
	private bool touchClicked;
	private bool touchPressed;
	private bool touchStarted;
	
	/// <summary>
	/// Object whose collider was under the pointer when a click ended this frame; null on every
	/// other frame.
	/// </summary>
	private GameObject clickedGameObject;
	
	
	// Use this for initialization
	void Start () {

	} // end start
	
	
	// Update is called once per frame
	void Update () {
		clickedGameObject = null;
		clickedObject = null;
		hoverObject = null;
		touchStarted = false;
		touchPressed = false;
		touchClicked = false;

		if (Application.platform == RuntimePlatform.OSXDashboardPlayer ||
				Application.platform == RuntimePlatform.OSXEditor ||
				Application.platform == RuntimePlatform.OSXPlayer ||
				Application.platform == RuntimePlatform.OSXWebPlayer ||
				Application.platform == RuntimePlatform.WindowsEditor || 
				Application.platform == RuntimePlatform.WindowsPlayer || 
				Application.platform == RuntimePlatform.WindowsWebPlayer )
		{
			Ray ray = ProjectReferences.MainCameraRef.camera.ScreenPointToRay(Input.mousePosition); 
			RaycastHit hit; 
			// Only a ray that hits a collider changes any state; input over empty space leaves
			// everything cleared.
			if(Physics.Raycast(ray, out hit, Mathf.Infinity, 256)) 
			{ 
				if(Input.GetButton("Fire1"))
				{
					touchStarted = true;
				}
				// A click counts on the frame the button is released while the pointer is over a
				// collider, not on the frame it is pressed.
				if(Input.GetButtonUp("Fire1"))
				{
					
					
					clickedGameObject = hit.collider.gameObject;
					clickedObject = hit.collider.name;
					touchClicked = true;
					
				}
				hoverObject = hit.collider.name;
				touchPressed = true;
			}
		}
		
		if (Application.platform == RuntimePlatform.Android ||
				Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.WindowsEditor ||
				Application.platform == RuntimePlatform.OSXEditor )
		{
		
			if (Input.touchCount > 0)
			{
				Touch touch = Input.GetTouch(0);
				Ray ray = ProjectReferences.MainCameraRef.camera.ScreenPointToRay(Input.GetTouch(0).position); 
				RaycastHit hit; 
				if(Physics.Raycast(ray, out hit, Mathf.Infinity, 256)) 
    			{ 
					if (touch.phase == TouchPhase.Began) 
					{
						touchStarted = true;
					
					}

					if (touch.phase == TouchPhase.Ended) 
					{
						clickedGameObject = hit.collider.gameObject;
						clickedObject = hit.collider.name;
						touchClicked = true;
					}
					hoverObject = hit.collider.name;
					touchPressed = true;
					// Any frame with a touch over a collider is reported as started, whatever its
					// phase, so ButtonPressed stays true for the whole touch.
					touchStarted = true;
				}
				
			} // end touch count
			
		}// end touch devices 
		
	} // end update
	
	//***************
	// GET CLICKED GAMEOBJECT
	public GameObject GetClickedGameObject()
	{
		return clickedGameObject;
	} // end getclickedobj
	
	//***************
	// GET CLICKED OBJECT NAME
	public string GetClickedObjName()
	{
		return clickedObject;
	} // end getclickedobj
	
	//***************
	// GET hovered OBJECT NAME
	public string GetHoverObjectName()
	{
		return hoverObject;
	} // end gethoverobj
	
	//***************
	// CAN SHOW CLICKED INFO TEXT
	public bool ButtonClicked()
	{
		return touchClicked;
	} // end buttonclicked
	
	//***************
	// CAN SHOW HOVER INFO TEXT
	public bool ButtonHovered()
	{
		
		
		return touchPressed;
	} // end buttonhovered
	
	public bool ButtonPressed()
	{
		return touchStarted;
	} // end buttonpressed
	
} // end class
