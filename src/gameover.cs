/*
 * Scales its GUI text to the screen once at start; for example a 960-pixel-wide screen gives font
 * size 40.
 */
using System;
using UnityEngine;

[Serializable]
public class gameover : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiText.fontSize = Screen.width / 24;
		guiText.pixelOffset = new Vector2(-Screen.width / 12, Screen.height / 3.272f);
	}
	
	public virtual void Update ()
	{
	}
}
