/*
 * Restart button that darkens when pressed and, on release, reloads whichever scene is currently
 * loaded by its index, restarting it from scratch.
 */
using System;
using UnityEngine;

[Serializable]
public class restartbuton : MonoBehaviour
{
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(-Screen.width / 9.23f, Screen.height / 18, Screen.width / 4.615f, Screen.height / 12);
	}
	
	public virtual void Update ()
	{
	}

	public virtual void OnMouseDown()
	{
		guiTexture.color = new Color32(79, 79, 79, 128);
	}

	public virtual void OnMouseUp()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
