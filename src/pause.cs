/*
 * Pauses the game on button release: stops time, shows the resume button, menu, restart, exit and
 * the dimming overlay, hides both driving buttons and then disables itself; resume reverses each
 * of these steps.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
	public GameObject resumebagla;
	
	public GameObject menu;
	
	public GameObject restart;
	
	public GameObject exit;
	
	public GameObject siyahgolgegenis;
	
	public GameObject ileri;
	
	public GameObject geri;
	
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(Screen.width / 2.448f, Screen.height / 2.769f, Screen.width / 15, Screen.height / 9);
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
		// At time scale zero deltaTime is zero, so kontrol's movement and score stop and its tilt
		// steering is skipped.
		Time.timeScale = 0;
		guiTexture.color = new Color32(128, 128, 128, 128);
		resumebagla.gameObject.SetActive(true);
		menu.gameObject.SetActive(true);
		restart.gameObject.SetActive(true);
		exit.gameObject.SetActive(true);
		siyahgolgegenis.gameObject.SetActive(true);
		ileri.gameObject.SetActive(false);
		geri.gameObject.SetActive(false);
		// Resume reactivates this object through its pausebagla reference.
		gameObject.SetActive(false);
	}
}
