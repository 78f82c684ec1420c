using System;
using UnityEngine;

[Serializable]
public class telefoncikis : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Reapplied every frame; -1 equals SleepTimeout.NeverSleep, so the screen never dims.
		Screen.sleepTimeout = -1;
		// Escape is also what the Android back button reports.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
