/*
 * Menu start button that resets time scale on load, darkens when pressed and loads the Game scene
 * on release.
 */
using UnityEngine;

[System.Serializable]
public class start : MonoBehaviour
{
	
	public virtual void Awake ()
	{
		// Time scale persists across scenes, so this clears a pause or crash freeze carried back
		// from the game.
		Time.timeScale = 1f;
	}
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(-Screen.width / 12, -Screen.height / 7.2f, Screen.width / 6, Screen.height / 12);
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
		Application.LoadLevel("Game");
	}
}
