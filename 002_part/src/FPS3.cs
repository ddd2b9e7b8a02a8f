using UnityEngine;

/// <summary>
/// Start disables this script when no GUIText is attached, so Update never writes to a missing
/// component.
/// </summary>
[RequireComponent(typeof(GUIText))]
public class FPS3 : MonoBehaviour
{
	public float updateInterval = 0.5f;

	private float accum; // FPS accumulated over the interval
	private int frames; // Frames drawn over the interval
	private float timeleft; // Left time for current interval

	void Start()
	{
		if( !GetComponent(typeof(GUIText)) )
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}

	void Update()
	{
		timeleft -= Time.deltaTime;
		// Each frame adds timeScale/deltaTime. Averaging over the frames gives frames per second
		// scaled by timeScale, so frames of 1/60 s at timeScale 1 show 60.00.
		accum += Time.timeScale/Time.deltaTime;
		++frames;

		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			GetComponent<GUIText>().text = string.Empty + (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
