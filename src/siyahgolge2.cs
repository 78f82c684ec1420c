/*
 * Places its GUI texture once at start using fractions of the screen's width and height.
 */
using UnityEngine;

[System.Serializable]
public class siyahgolge2 : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(-Screen.width / 12, -Screen.height / 2.95f, Screen.width / 6, Screen.height / 5.538f);
	}
	
	public virtual void Update ()
	{
	}
}
