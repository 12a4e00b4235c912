using UnityEngine;

/// <summary>
/// Script for a mini game in the main game where the objective is to park the car in the given time
/// </summary>
public class TimeBasedParkingGame : MonoBehaviour {

	/// <summary>
	/// The maximum allowed parking time.
	/// </summary>
	public float parkingTime;
	private float currentTime;
	
	// Use this for initialization
	void Start ()
	{
		Debug.Log("START SIMPLE PARKING GAME");
		currentTime = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		currentTime += Time.deltaTime;
		
		if (currentTime > parkingTime)
		{
			Debug.Log("END time PARKING GAME"+gameObject.transform.parent.parent.parent);
			gameObject.transform.parent.parent.parent.GetComponent<LevelManager>().OutOfTime();
			Destroy(gameObject);
		}
		
		if (ProjectReferences.parkingComplete)
		{
			Destroy(gameObject.GetComponent<CheckParking>());
			StartAnimation();
			ProjectReferences.parkingComplete = false;
			enabled = false;
		}
	}
	
	/// <summary>
	/// Starts the parking complete animation.
	/// </summary>
	public void StartAnimation()
	{
		GameObject demoAnimTemp = (GameObject)Instantiate(Resources.Load("DemoAnimation"));
		
		demoAnimTemp.transform.parent = ProjectReferences.MainCameraRef.transform;
		demoAnimTemp.transform.localEulerAngles = new Vector3 (0,0,0);
		demoAnimTemp.transform.localPosition = new Vector3 (0,0,5);
		
		demoAnimTemp.GetComponent<DemoAnimationComplete>().objToDestroy = gameObject;
		
	}
	
	/// <summary>
	/// Ends the game by updating the LevelManager and destroying the gameObject.
	/// </summary>
	public void AnimationComplete(){
		
		Debug.Log("END SIMPLE PARKING GAME"+gameObject.transform.parent.parent.parent);
		Destroy(GameObject.Find("Arrows_"+gameObject.transform.parent.parent.parent.GetComponent<LevelManager>().currentParkingNumber));
		
		gameObject.transform.parent.parent.parent.GetComponent<LevelManager>().UpdateParkingNumber();
		Destroy (gameObject);
	}
	
	
}
