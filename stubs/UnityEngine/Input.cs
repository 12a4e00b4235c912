// Stands in for the Unity engine; it is not the engine. Input as the host sets it: keys and
// buttons held (KeyDown = held now and not in the previous frame, ButtonUp = the reverse), the mouse,
// touches and the accelerometer; and the enums that go with it.
using System.Collections.Generic;

namespace UnityEngine {

public enum KeyCode { None = 0, Escape = 27, Space = 32, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Home = 278, Menu = 319 }
public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch {
	public int fingerId;
	public Vector2 position;
	public TouchPhase phase;
	public Touch(int fingerId, Vector2 position, TouchPhase phase) { this.fingerId = fingerId; this.position = position; this.phase = phase; }
}

public static class Input {
	static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
	static Touch[] touches = new Touch[0];
	public static Vector3 mousePosition { get; set; }
	public static Vector3 acceleration { get; set; }

	// host side
	public static void SetKey(KeyCode key, bool down) { Set("key " + key, down); }
	public static void SetButton(string buttonName, bool down) { Set(buttonName, down); }
	public static void SetTouches(params Touch[] t) { touches = t ?? new Touch[0]; }
	static void Set(string name, bool down) { if (down) held.Add(name); else held.Remove(name); }
	internal static void EndFrame() { before = new HashSet<string>(held); }
	internal static void Reset() { held.Clear(); before.Clear(); touches = new Touch[0]; mousePosition = Vector3.zero; acceleration = Vector3.zero; }

	// script side
	public static bool GetKey(KeyCode key) { return held.Contains("key " + key); }
	public static bool GetKeyDown(KeyCode key) { return held.Contains("key " + key) && !before.Contains("key " + key); }
	public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
	public static bool GetButtonUp(string buttonName) { return !held.Contains(buttonName) && before.Contains(buttonName); }
	public static int touchCount { get { return touches.Length; } }
	public static Touch GetTouch(int index) { return touches[index]; }
}

}
