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
		// Reapplied every frame, so the screen never dims.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Escape is also what the Android back button reports.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
