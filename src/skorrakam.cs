/*
 * Sets its GUI text size and offset from the screen dimensions once at start.
 */
using UnityEngine;

[System.Serializable]
public class skorrakam : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiText.fontSize = Screen.width / 24;
		guiText.pixelOffset = new Vector2(-Screen.width / 2.09f, Screen.height / 2.4f);
	}
	
	public virtual void Update ()
	{
	}
}
