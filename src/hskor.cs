/*
 * Shows the best score saved under HG, re-read every frame, with font and offset scaled to the
 * screen.
 */
using UnityEngine;

[System.Serializable]
public class hskor : MonoBehaviour
{
	
	public virtual void Start ()
	{
		// E.g. a 750-pixel-wide screen gives font size 20.
		guiText.fontSize = (int)(Screen.width / 37.5f);
		guiText.pixelOffset = new Vector2(0, -Screen.height / 3.789f);
	}
	
	public virtual void Update ()
	{
		guiText.text = PlayerPrefs.GetInt("HG") + " ";
	}
}
