// Stands in for the GA (Game Analytics) plugin.
// A replacement written from its caller in src/ (MissionCompleteManager.cs), not the original
// plugin: an event is logged and kept in GA.Events for the host and the tests.
using UnityEngine;
using System.Collections.Generic;

public static class GA {

	public static List<string> Events = new List<string>();

	public static class API {
		public static class Design {
			public static void NewEvent(string eventName, float value)
			{
				Events.Add(eventName + " " + value);
				Debug.Log("GA event " + eventName + " " + value);
			}
		}
	}

} // end class
