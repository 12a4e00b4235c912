/*
 * Breaks the trailer's hinge once it swings past 90 degrees either way and ends the run. On
 * Level_0 a restart fade starts at once; on other levels a mission-failed fade follows one second
 * later.
 */
using UnityEngine;

public class DetachTrailer : MonoBehaviour {
	
	private HingeJoint hingeJointRef;
	private bool stopGame;
	
	// Use this for initialization
	void Start () {
		
		hingeJointRef = gameObject.GetComponent<HingeJoint>();
		
	} // end start
	
	// Update is called once per frame
	void Update () {
		if (stopGame == false)
		{
            if (hingeJointRef.angle <= -90 || hingeJointRef.angle >= 90)
			{
            	hingeJointRef.connectedBody = null;
				stopGame = true;
				
				if (ProjectReferences.GameManagerReference.levelToLoad != "Level_0")
				{
					// InvokeRepeating waits one second before the first call, and EndGame cancels
					// it on that call, so it runs once.
					InvokeRepeating("EndGame", 1.0f, 1.0f);
				}
				else
				{
					GameObject blackBg= Instantiate(Resources.Load("Loading/BlackForGame")) as GameObject;
					blackBg.GetComponent<BackForGame>().CustomConstructorBackForGame("CanRestartGame");
					ProjectReferences.SoundManagerRef.engineAudioSource.clip = null;
				}
			}
		} // end if can update
	} // end update
	
	private void EndGame()
	{
		CancelInvoke();
		ProjectReferences.reason = "You lost the trailer";
		
		GameObject blackBg= Instantiate(Resources.Load("Loading/BlackForGame")) as GameObject;
		blackBg.GetComponent<BackForGame>().CustomConstructorBackForGame("MissionFailed");
		this.enabled = false;
	}
	
} // end class
