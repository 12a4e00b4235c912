using UnityEngine;

public class TrainingScript : MonoBehaviour {

	private GameObject parcariHolder;

	/// <summary>
	/// Enables the tutorial only for the car used by the player and destroys the rest
	/// </summary>
	void Start () {
		for(int i = 1; i <= 6 ; i++)
		{
			string tempplayerCar = "Car_" + i;
			
			if (ProjectReferences.GameManagerReference.carToLoad != tempplayerCar)
			{
				Destroy(GameObject.Find ("Parcari_"+tempplayerCar));
			}
			else
			{
				parcariHolder = GameObject.Find ("Parcari_"+tempplayerCar);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		
		
	}
}
