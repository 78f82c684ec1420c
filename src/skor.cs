/*
 * Scales its GUI text font and offset to the screen once at start.
 */
using UnityEngine;

[System.Serializable]
public class skor : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiText.fontSize = Screen.width / 24;
		guiText.pixelOffset = new Vector2(-Screen.width / 2.097f, Screen.height / 2.045f);
	}
	
	public virtual void Update ()
	{
	}
}
