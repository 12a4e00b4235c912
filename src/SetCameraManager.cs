/*
 * Runs the in-game camera setup panel. Start plays a sound, pauses the game timer and slides the
 * panel in from 1.3 units above. While a press is held, the hovered arrow changes the camera
 * manager's forward or reverse height, distance or Y rotation, chosen by backCameraIsActive. Close
 * or Escape saves all six values for the loaded car and re-enables the interface. It then slides
 * the panel out, with DestroySetCameraInterface as the completion name, which resumes the timer
 * and clears the panel flag.
 */
using UnityEngine;

public class SetCameraManager : MonoBehaviour {

	/// <summary>
	/// Units per second for height and distance changes; it is set to 2 in Start.
	/// </summary>
	int speed;
	// Use this for initialization
	void Start () 
	{
		ProjectReferences.SoundManagerRef.AddFxSound ("Pop-UpDown", 1f, false);
		
		ProjectReferences.TimerManagerRef.PauseTimer();
		speed = 2;
		
		Vector3 temp;
		
		temp = gameObject.transform.localPosition;
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, 
											gameObject.transform.localPosition.y + 1.3f, 
											gameObject.transform.localPosition.z); 
		
		// The tween moves the panel from the raised spot back to the position saved before the
		// offset.
		ProjectReferences.CustomTweenRef.CustomTweenType ("MoveTo", gameObject, temp.x, temp.y, 
											temp.z, 0.5f, iTween.EaseType.easeInExpo.ToString(), 
											true, "OnCompleteTween", 0, string.Empty);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(ProjectReferences.ClickManagerRef.ButtonPressed())
		{
			if(ProjectReferences.ClickManagerRef.GetHoverObjectName() == "SetCamera_DownArrow")
			{
				if(ProjectReferences.backCameraIsActive)
				{
					// The limit is checked before each step, so a value can pass it by up to one
					// frame's step. For example, at 3.01 with deltaTime 0.02 the step is 0.04,
					// leaving 2.97.
					if(ProjectReferences.CameraManagerReference.reverseHeight > 3)
					{
						ProjectReferences.CameraManagerReference.reverseHeight -= 
									speed * Time.deltaTime;
					}
				}
				else
				{
					if(ProjectReferences.CameraManagerReference.height > 3)
					{
						ProjectReferences.CameraManagerReference.height -= speed * Time.deltaTime;
					}
				}
			}
			
			if(ProjectReferences.ClickManagerRef.GetHoverObjectName() == "SetCamera_UpArrow")
			{
				if(ProjectReferences.backCameraIsActive)
				{
					// The upper limit of 20 works the same way and can also be passed by one step.
					if(ProjectReferences.CameraManagerReference.reverseHeight < 20)
					{
						ProjectReferences.CameraManagerReference.reverseHeight += 
									speed * Time.deltaTime;
					}
				}
				else
				{
					if(ProjectReferences.CameraManagerReference.height < 20)
					{
						ProjectReferences.CameraManagerReference.height += speed * Time.deltaTime;
					}
				}
			}
			
			if(ProjectReferences.ClickManagerRef.GetHoverObjectName() == "SetCamera_ZoomIn")
			{
				if(ProjectReferences.backCameraIsActive)
				{
					if(ProjectReferences.CameraManagerReference.reverseDistance > 3)
					{
						ProjectReferences.CameraManagerReference.reverseDistance -= speed * 
										Time.deltaTime;
					}
				}
				else
				{
					if(ProjectReferences.CameraManagerReference.distance > 3)
					{
						ProjectReferences.CameraManagerReference.distance -= speed * Time.deltaTime;
					}
				}
			}
			
			if(ProjectReferences.ClickManagerRef.GetHoverObjectName() == "SetCamera_ZoomOut")
			{
				if(ProjectReferences.backCameraIsActive)
				{
					if(ProjectReferences.CameraManagerReference.reverseDistance < 20)
					{
						ProjectReferences.CameraManagerReference.reverseDistance += speed * 
										Time.deltaTime;
					}
				}
				else
				{
					if(ProjectReferences.CameraManagerReference.distance < 20)
					{
						ProjectReferences.CameraManagerReference.distance += speed * Time.deltaTime;
					}
				}
			}
			
			if(ProjectReferences.ClickManagerRef.GetHoverObjectName() == "SetCamera_LeftArrow")
			{
				if(ProjectReferences.backCameraIsActive)
				{
					// Rotation changes by one whole unit per frame while the arrow is held. The
					// step is not scaled by Time.deltaTime and has no limit.
					ProjectReferences.CameraManagerReference.rotationReverse.y ++;
				}
				else
				{
					ProjectReferences.CameraManagerReference.rotation.y ++;
				}
			}
			
			if(ProjectReferences.ClickManagerRef.GetHoverObjectName() == "SetCamera_RightArrow")
			{
				if(ProjectReferences.backCameraIsActive)
				{
					ProjectReferences.CameraManagerReference.rotationReverse.y --;
				}
				else
				{
					ProjectReferences.CameraManagerReference.rotation.y --;
				}
			}
		}
		
		if((ProjectReferences.ClickManagerRef.GetClickedObjName() == "SetCamera_CloseX") || 
			Input.GetKeyDown(KeyCode.Escape))
		{
			ProjectReferences.SoundManagerRef.AddFxSound("ButtonBack", 1f, false);
			ProjectReferences.SoundManagerRef.AddFxSound("Pop-UpUp", 1f, false);
			
			// Values are saved under the loaded car's name in the order GetCarCamera returns them.
			ProjectReferences.SaveManagerRef.SaveCarCamera(
							ProjectReferences.GameManagerReference.carToLoad, 
							ProjectReferences.CameraManagerReference.height, 
							ProjectReferences.CameraManagerReference.distance,
							ProjectReferences.CameraManagerReference.rotation.y,
							ProjectReferences.CameraManagerReference.reverseHeight, 
							ProjectReferences.CameraManagerReference.reverseDistance,
							ProjectReferences.CameraManagerReference.rotationReverse.y);
			
			ProjectReferences.UIManagerReference.EnableInterface();
			
			Vector3 temp;
		
			temp = gameObject.transform.localPosition;
			
			ProjectReferences.CustomTweenRef.CustomTweenType ("MoveTo", gameObject,
								temp.x, temp.y + 1.3f, temp.z, 0.5f, 
								iTween.EaseType.easeInExpo.ToString(), true, 
								"DestroySetCameraInterface", 0, string.Empty);
			// Disabling the script stops Update from repeating the save and tween while the panel
			// slides out.
			this.enabled = false;
		}
	}
	
	public void DestroySetCameraInterface()
	{
		ProjectReferences.TimerManagerRef.ResumeTimer();
		// Destroy takes effect after the current frame, so the flag reset below still runs.
		Destroy(gameObject);
		ProjectReferences.UIManagerReference.setCameraPanelIsActive = false;
	}
}
