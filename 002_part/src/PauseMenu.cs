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
				// Starts empty so the list is never null before serialized data fills it.
				myList = new List<Transform>();
		}

		public void Start()
		{
		}

		public void Update()
		{
		}

		public void OnGUI()
		{
		}

		public void Main()
		{
		}
}
