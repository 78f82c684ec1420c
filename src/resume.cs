/*
 * Unpauses the game on button release: restores normal time, brings back the pause button and both
 * driving buttons, hides the menu, restart, exit and dimming overlay, then disables itself,
 * mirroring pause.
 */
using System;
using UnityEngine;

[Serializable]
public class resume : MonoBehaviour
{
	public GameObject pausebagla;
	
	public GameObject menu;
	
	public GameObject restart;
	
	public GameObject exit;
	
	public GameObject siyahgolgegenis;
	
	public GameObject ileri;
	
	public GameObject geri;
	
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(-Screen.width / 9.23f, Screen.height / 3.6f, Screen.width / 4.615f, Screen.height / 12);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		guiTexture.color = new Color32(79, 79, 79, 128);
	}
	
	public virtual void OnMouseUp ()
	{
		// Setting time back to 1 also re-enables kontrol's tilt steering.
		Time.timeScale = 1;
		guiTexture.color = new Color32(128, 128, 128, 128);
		pausebagla.gameObject.SetActive(true);
		menu.gameObject.SetActive(false);
		restart.gameObject.SetActive(false);
		exit.gameObject.SetActive(false);
		siyahgolgegenis.gameObject.SetActive(false);
		ileri.gameObject.SetActive(true);
		geri.gameObject.SetActive(true);
		// Pause reactivates this object through its resumebagla reference.
		gameObject.SetActive(false);
	}
}
