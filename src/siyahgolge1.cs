/*
 * Sizes and positions its GUI texture in proportion to the screen once at start.
 */
using UnityEngine;

[System.Serializable]
public class siyahgolge1 : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(-Screen.width / 12.244f, -Screen.height / 2.647f, Screen.width / 6, Screen.height / 7.2f);
	}
	
	public virtual void Update ()
	{
	}
}
