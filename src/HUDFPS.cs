/*
 * Averages the frame rate over fixed intervals and draws it as an on-screen label. Update adds
 * timeScale/deltaTime each frame; once updateInterval seconds pass, the mean goes into the static
 * displayFPS, which OnGUI draws at the top left.
 */
using UnityEngine;
 using System;

 public class HUDFPS : MonoBehaviour
 {
 	public float updateInterval = 0.5F;
 	
 	private float accum = 0; // FPS accumulated over the interval
 	private int frames = 0; // Frames drawn over the interval
 	private float timeleft; // Left time for current interval

  	void Start()
 	{
 		timeleft = updateInterval;  
 	}
 	
 	void Update()
 	{
 		timeleft -= Time.deltaTime;
 		accum += Time.timeScale/Time.deltaTime;
 		++frames;
 		
 		// Interval ended - update GUI text and start new interval
 		if( timeleft <= 0.0 )
 		{
 			// display two fractional digits (f2 format)
 			float fps = accum/frames;
 			// For example, 30 frames of 1/60 s each at timeScale 1 give accum 1800 and the text
 			// "60.00 FPS".
 			displayFPS = System.String.Format("{0:F2} FPS",fps);
  		

			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
 		}
 	}
 	
 	void OnGUI() {
		GUI.Label(new Rect(10,10,300,100),displayFPS);
	}
 	
 	public static string displayFPS;
 }
