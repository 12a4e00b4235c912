/*
 * Stopwatch that adds frame time while started and not paused. Pause state is static, so every
 * TimeManager shares it.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {

	private float currentTime;
	private bool startCounting = false;
	/// <summary>
	/// Being static, PauseTimer on one instance pauses every instance.
	/// </summary>
	public static bool isPause = false ;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(startCounting && !isPause)
		{
			currentTime = currentTime + Time.deltaTime;
		}
	}
	
	public void ResetTimer()
	{
		currentTime = 0;
	}
	
	public void StartTimer()
	{
		currentTime = 0;
		startCounting = true;
	}
	
	public void PauseTimer()
	{
		isPause = true;
	}
	
	public void ResumeTimer()
	{
		isPause = false;	
	}
	
	public void StopTimer()
	{
		startCounting = false;		
	}
	
	public float GetFloatTime()
	{
		return currentTime;
	}
	
	public string GetFormatedTime()
	{
		
		System.TimeSpan t = System.TimeSpan.FromSeconds( currentTime );
		// Shows only the minutes and seconds parts, so 3725 seconds (1 h 2 min 5 s) prints
		// "02:05".
		string formated= string.Format("{0:D2}:{1:D2}", t.Minutes, t.Seconds);
		return formated;
	}
}
