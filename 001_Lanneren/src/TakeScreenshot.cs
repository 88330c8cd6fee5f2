/*
 * Saves a numbered PNG screenshot to the persistent data folder when the key is pressed or from
 * the context menu.
 */
using UnityEngine;

public class TakeScreenshot : MonoBehaviour
{
	/// <summary>
	/// Starts at 0 each session, so a new session overwrites Screenshot0.png and the rest.
	/// </summary>
	private int screenshotCount = 0;
	public KeyCode screenKey = KeyCode.F10;
	
	private void Update()
	{
		if (Input.GetKeyDown(screenKey))
		{
			Take();
		}
	}
	
	[ContextMenu("Take Screenshot")]
	private void Take()
	{
		Application.CaptureScreenshot(System.IO.Path.Combine(Application.persistentDataPath, "Screenshot" + screenshotCount + ".png"));
		++screenshotCount;
	}
}
