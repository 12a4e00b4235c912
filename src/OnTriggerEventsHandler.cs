/*
 * On an edge trigger of a parking spot: GetResult is the name of a collider inside it, or
 * string.Empty while nothing touches it (CheckParking reads it).
 */
using UnityEngine;
using System.Collections.Generic;

public class OnTriggerEventsHandler : MonoBehaviour {
	
	//the names of the colliders inside the trigger
	private List<string> inside = new List<string>();
	
	void OnTriggerEnter(Collider other)
	{
		inside.Add(other.name);
	}
	
	void OnTriggerExit(Collider other)
	{
		inside.Remove(other.name);
	}
	
	public string GetResult()
	{
		if (inside.Count == 0)
			return string.Empty;
		
		return inside[0];
	}
	
} // end class
