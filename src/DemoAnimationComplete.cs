/*
 * Passes the end of a demo animation to the parking game on objToDestroy. It tries both game types
 * and silently ignores whichever component is absent.
 */
using UnityEngine;

public class DemoAnimationComplete : MonoBehaviour {
	
	// Use this for initialization
	public GameObject objToDestroy;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void DestroyCargo()
	{
		try
		{
			objToDestroy.GetComponent<SimpleParkingGame>().MakeCargoDissapear();
		}
		catch
		{
		}
	}
	public void AnimationComplete()
	{
		Debug.Log("DemoAnimationComplete");
		// Destroy is deferred to the end of the frame, so the calls below still run.
		Destroy(gameObject);
		
		try
		{
		objToDestroy.GetComponent<SimpleParkingGame>().AnimationComplete();
		}
		catch
		{
		}
		try
		{
		objToDestroy.GetComponent<TimeBasedParkingGame>().AnimationComplete();
		}
		catch
		{
		}
	}
}
