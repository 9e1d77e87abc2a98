using UnityEngine;

public class HUDFPS : MonoBehaviour
{
	// Attach this to a GameObject to make a frames/second indicator.
	//
	// It calculates frames/second over each updateInterval,
	// so the display does not keep changing wildly.
	//
	// It is also fairly accurate at very low FPS counts (<10).
	// We do this not by simply counting frames per interval, but
	// by accumulating FPS for each frame. This way we end up with
	// correct overall FPS even if the interval renders something like
	// 5.5 frames.
	
	public float updateInterval = 0.5F;
	
	private float accum   = 0; // FPS accumulated over the interval
	private int   frames  = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	
	private string text;
	
	void Start()
	{
		timeleft = updateInterval;
		useGUILayout = false;
	}

	void Update()
	{
		timeleft -= Time.deltaTime;
		// Summing per-frame rates and dividing by frames gives the mean rate; frames of 0.02 s at
		// timeScale 1 add 50 each, so the label shows 50.00.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			text = "" +(accum/frames).ToString("f2");
			// The counters restart so each label reflects only the last interval.
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
	void OnGUI() 
	{
		GUI.Label (new Rect (0, 40, 100, 100), text);
	}
}
