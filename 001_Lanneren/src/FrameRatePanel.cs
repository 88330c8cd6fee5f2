using UnityEngine;

/// <summary>
/// Shows frames per second on a label.
/// </summary>
public class FrameRatePanel : MonoBehaviour
{
	public UILabel label;
	public float updateInterval = 1.0F;
 
	float accum = 0; 
	int frames = 0; 
	float timeleft; 
	float lastUpdateTime;

    #region Unity methods

    void Start()
	{
		timeleft = updateInterval;
		lastUpdateTime = Time.realtimeSinceStartup;
	}

	void Update()
	{	
		// timeleft is overwritten each frame with the real time since the interval began.
		timeleft = Time.realtimeSinceStartup - lastUpdateTime;

		// Interval ended - update GUI text and start new interval
		if (timeleft > updateInterval) 
		{
			// display two fractional digits (f2 format)
			float fps = 0.0f;
			if (accum > 0.0f)
			{
				// accum holds the sum of timeScale/deltaTime, so this is a mean of frames per
				// second over frames counted.
				fps = accum / frames;
			}
			label.text = Parsing.ToF2(fps);

            //reset
            timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
			lastUpdateTime = Time.realtimeSinceStartup;
		}
		
		timeleft -= Time.deltaTime;
		accum += Time.timeScale / Time.deltaTime;
		++frames;
	}
	#endregion
}
