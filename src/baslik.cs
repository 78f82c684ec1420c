/*
 * Sizes and places its GUI texture once at start in proportion to the current screen width and
 * height.
 */
using UnityEngine;

[System.Serializable]
public class baslik : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(-Screen.width / 3.243f, 0, Screen.width / 1.666f, Screen.height / 3);
	}
	
	public virtual void Update ()
	{
	}
}
