/*
 * Any collider entering this trigger starts the Bot on PoliceCar911.
 */
using UnityEngine;

public class StartPoliceScript : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		Debug.Log("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA");
		GameObject.Find("PoliceCar911").GetComponent<Bot>().StartBot();
	}
}
