/*
 * Toggles a paused state when Escape is pressed, which freezes game time and shows a picture while
 * paused.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PauseMenu : MonoBehaviour
{
		public bool paused;

		public GUITexture pausedGUI;

		public string gameName;

		public List<Transform> myList;

		public PauseMenu()
		{
				myList = new List<Transform>();
		}

		public void Start()
		{
				// Shows the picture at start only if the menu begins paused.
				pausedGUI.enabled = paused;
		}

		public void Update()
		{
				// Escape switches the pause: game time stops and the paused picture shows.
				if (Input.GetKeyDown("escape"))
				{
						paused = !paused;
						// Update still runs at time scale zero, so the same key can resume the
						// game.
						Time.timeScale = paused ? 0f : 1f;
						pausedGUI.enabled = paused;
				}
		}

		public void OnGUI()
		{
		}

		public void Main()
		{
		}
}
