/*
 * Sizes its GUI texture to one and a half times the screen width and about 1.39 times its height,
 * centred on its anchor point.
 */
using UnityEngine;

[System.Serializable]
public class siyahgolgegenis : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(-Screen.width / 1.333f, -Screen.height / 1.44f, Screen.width / 0.666f, Screen.height / 0.72f);
	}
	
	public virtual void Update ()
	{
	}
}
