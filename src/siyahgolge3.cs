/*
 * Fits its GUI texture to the current screen size once at start, with no later updates.
 */
using UnityEngine;

[System.Serializable]
public class siyahgolge3 : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(-Screen.width / 1.5f, Screen.height / 3, Screen.width / 2.702f, Screen.height / 4.5f);
	}
	
	public virtual void Update ()
	{
	}
}
