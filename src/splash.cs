/*
 * Fades the splash texture up to grey, holds it, fades it to black, then loads the Loading scene,
 * timing all of it in frames rather than seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class splash : MonoBehaviour
{
	public float wait = 4;

	
	public virtual void Start ()
	{
		Time.timeScale = 1;
		guiTexture.pixelInset = new Rect(-Screen.width / 1.862f, -Screen.height / 1.914f, Screen.width / 0.931f, Screen.height / 0.957f);
	}
	
	public virtual void Update ()
	{
		// wait drops by 0.02 per frame: brightening runs for 100 frames, fading starts at frame
		// 200 and the scene loads at frame 350, about six seconds at 60 frames per second.
		wait -= 0.02f;
		if (4 >= wait && wait >= 2)
		{
			guiTexture.color = guiTexture.color + new Color32(2, 2, 2, 0);
		}
		// Caps the brightness at the grey set here, 150 of 255.
		if (guiTexture.color.r >= 0.6f)
		{
			guiTexture.color = new Color32(150, 150, 150, 128);
		}
		if (wait <= 0)
		{
			guiTexture.color = guiTexture.color - new Color32(2, 2, 2, 0);
		}
		if (guiTexture.color.r <= 0)
		{
			guiTexture.color = new Color32(0, 0, 0, 128);
		}
		if (wait <= -3)
		{
			Application.LoadLevel("Loading");
		}
	}
}
