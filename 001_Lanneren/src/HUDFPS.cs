using UnityEngine;

/// <summary>
/// FPS counter averaged over updateInterval seconds.
/// </summary>
public class HUDFPS : MonoBehaviour
{
	/// <summary>
	/// With 0.5, the shown value refreshes twice a second.
	/// </summary>
	public float updateInterval = 0.5F;
	private float accum = 0f; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval

	private void Start()
	{
		timeleft = updateInterval;
	}
	
	private void Update()
	{
		timeleft -= Time.deltaTime;
		accum += Time.timeScale / Time.deltaTime;
		++frames;

		// Interval ended: the mean is shown on the object's label and a new interval starts.
		if (timeleft <= 0f)
		{
			GetComponent<UILabel>().text = Parsing.ToF2(accum / frames) + " FPS";
			timeleft = updateInterval;
			accum = 0f;
			frames = 0;
		}
	}
}
