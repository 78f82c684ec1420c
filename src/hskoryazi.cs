/*
 * Scales its GUI text font and offset to the screen once at start and has no per-frame behaviour.
 */
using UnityEngine;

[System.Serializable]
public class hskoryazi : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		guiText.fontSize = (int)(Screen.width / 37.5f);
		guiText.pixelOffset = new Vector2(0, -Screen.height / 5.142f);
	}
	
	public virtual void Update ()
	{
	}
}
