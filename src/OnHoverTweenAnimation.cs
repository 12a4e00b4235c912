/*
 * Grows a button while the pointer or a finger is over it and shrinks it back afterwards. On
 * desktop platforms the hover comes from the click manager's hover name. On Android and iPhone,
 * each touch is raycast and the hit is compared with this object's name. Other platforms get no
 * effect.
 */
using UnityEngine;

public class OnHoverTweenAnimation : MonoBehaviour {

	public float scaleFactor;

	public float tweenTime=0.1f;

	/// <summary>
	/// True while the button is at its initial scale, so each change of hover starts just one tween
	/// instead of one per frame.
	/// </summary>
	bool tweenCanPlay;

	Vector3 initialScale;

   bool hoverObject=false;
	
	// Use this for initialization
	void Start () 
	{
		tweenCanPlay=true;
		
		initialScale=gameObject.transform.localScale;
		
	}

	// Update is called once per frame
	void Update () 
	{
		if(Application.platform==RuntimePlatform.WindowsWebPlayer || Application.platform==RuntimePlatform.WindowsPlayer || 
		   Application.platform==RuntimePlatform.WindowsEditor || Application.platform==RuntimePlatform.OSXEditor || 
		   Application.platform==RuntimePlatform.OSXPlayer)
		{
			if(ProjectReferences.ClickManagerRef.GetHoverObjectName()==gameObject.name)
			{
				if(tweenCanPlay==true)
				{
					// Only x and y are scaled; for example, scaleFactor 1.1 turns (1,1,1) into
					// (1.1,1.1,1).
					ProjectReferences.CustomTweenRef.CustomTweenType("ScaleTo",gameObject,initialScale.x*scaleFactor,initialScale.y*scaleFactor,
			                                    			          initialScale.z,tweenTime,iTween.EaseType.linear.ToString(),false,"OnCompleteTween",0.0f,string.Empty);
					tweenCanPlay=false;
				}
			
			}
			else
			{
				if(tweenCanPlay==false)
				{
					ProjectReferences.CustomTweenRef.CustomTweenType("ScaleTo",gameObject,initialScale.x,initialScale.y,
			                                    			          initialScale.z,tweenTime,iTween.EaseType.linear.ToString(),false,"OnCompleteTween",0.0f,string.Empty);
			
					tweenCanPlay=true;

				}
			}
		}
		
		if(Application.platform==RuntimePlatform.Android || Application.platform==RuntimePlatform.IPhonePlayer)
		{
			
        // Reset every frame so the button shrinks as soon as no touch is over it.
        hoverObject=false;
		
		if (Input.touchCount > 0)
 		{
  			for(int i=0;i<Input.touchCount;i++)
  			{		
   
   				RaycastHit hit;

   				Ray ray = ProjectReferences.MainCameraRef.camera.ScreenPointToRay(Input.GetTouch(i).position);

   				// Uses the same one-layer bitmask 256 as InputManager. Matching is by name, so any
   				// collider sharing this object's name also counts.
   				if(Physics.Raycast(ray, out hit,Mathf.Infinity,256))
				{
					if(hit.collider.name==gameObject.name)
					{
						hoverObject=true;
					}
				}
			}
		}
			
			if(hoverObject)
			{
				if(tweenCanPlay==true)
				{
					ProjectReferences.CustomTweenRef.CustomTweenType("ScaleTo",gameObject,initialScale.x*scaleFactor,initialScale.y*scaleFactor,
			                                    			          initialScale.z,tweenTime,iTween.EaseType.linear.ToString(),false,"OnCompleteTween",0.0f,string.Empty);
					tweenCanPlay=false;
				}
			
			}
			else
			{
				if(tweenCanPlay==false)
				{
					ProjectReferences.CustomTweenRef.CustomTweenType("ScaleTo",gameObject,initialScale.x,initialScale.y,
			                                    			          initialScale.z,tweenTime,iTween.EaseType.linear.ToString(),false,"OnCompleteTween",0.0f,string.Empty);
			
					tweenCanPlay=true;

				}
			}
		}
		
	}
}
