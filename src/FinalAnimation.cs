/*
 * Plays the level-complete sequence. It stops the level timer and plays a character voice chosen
 * from the finish time and damage. It then orbits the camera around the camera manager's target
 * for five seconds before asking LevelManager for the next level.
 */
using UnityEngine;

public class FinalAnimation : MonoBehaviour {
	
	private float animationLength;
	private float currentTime;
	private float angle;
	private int levelNumber;
	
	/// <summary>
	/// Target times in seconds, indexed by level number; Level_12, for example, reads 130. Entry 0
	/// is 0, so a level name that fails to parse never counts as beating the target.
	/// </summary>
	private float[] targetTime = new float[]{0,
		120.0f, 120.0f, 120.0f, 120.0f, 120.0f,
		110.0f, 100.0f, 100.0f, 110.0f, 100.0f,
		90.0f,  130.0f, 100.0f, 180.0f, 130.0f,
		90.0f,  120.0f, 150.0f, 110.0f, 140.0f,
		110.0f, 110.0f, 130.0f, 70.0f,  100.0f,
		130.0f, 90.0f,  90.0f,  130.0f, 150.0f	};

	// Use this for initialization
	void Start () {
		
		ProjectReferences.TimerManagerRef.StopTimer();
		
		animationLength = 5.0f;
		currentTime = 0.0f;
		// 360 / 5 gives 72 degrees per second, one full turn over the 5 second animation.
		angle = 360 / animationLength;
		
		levelNumber = 0;
		int.TryParse(ProjectReferences.currentLoadedLevel.Substring((ProjectReferences.currentLoadedLevel.IndexOf("_")) + 1), out levelNumber);
		
		if (ProjectReferences.TimerManagerRef.GetFloatTime() < targetTime[levelNumber])
		{
			if (ProjectReferences.damage > 50)
			{
				// all
				int voiceToUse = 0;
				if (ProjectReferences.currentProfile == 0)
				{
					voiceToUse = 2;
				}
				if (ProjectReferences.currentProfile == 1)
				{
					voiceToUse = 2;
				}
				if (ProjectReferences.currentProfile == 2)
				{
					voiceToUse = 1;
				}
			
				
				// Random.Range with int arguments excludes the upper bound, so profiles 0 and 1
				// pick voice 1 or 2 and profile 2 always gets 1. Any other profile gives Range(1,
				// 1), which yields 1.
				int voiceNumber = Random.Range(1, voiceToUse + 1);
				ProjectReferences.SoundManagerRef.AddFxSound("Character" + ProjectReferences.currentProfile + "_Complete" + voiceNumber, 1.0f, false);
			} // end more then 50
			else
			{
				if(ProjectReferences.currentProfile == 0 || ProjectReferences.currentProfile == 1)
				{
					ProjectReferences.SoundManagerRef.AddFxSound("Character" + ProjectReferences.currentProfile + "_LevelCompleteWithoutCoins", 1.0f, false);
				}
			} // end less then 50
		}
		else // >= do without time
		{
			ProjectReferences.SoundManagerRef.AddFxSound("Character" + ProjectReferences.currentProfile + "_LevelCompleteWithoutCoins", 1.0f, false);
		}
	} // end start
	
	// Update is called once per frame
	void Update () {
		
		currentTime += Time.deltaTime;
		
		if (currentTime > animationLength)
		{
			gameObject.GetComponent<LevelManager>().ShowNextLevel();
			// Only this component is removed, and not until the frame ends, so the rotation below
			// still runs once more.
			Destroy(this);
			
		} // end if 
		
		// The camera manager is disabled every frame so it cannot override the orbit.
		ProjectReferences.CameraManagerReference.GetComponent<CameraManager>().enabled = false;
		
		ProjectReferences.CameraManagerReference.transform.RotateAround(ProjectReferences.CameraManagerReference.GetComponent<CameraManager>().target.position, 
				Vector3.up, angle * Time.deltaTime);
	} // end update
} // end class
