/*
 * Scales its text to the screen, then after four seconds loads the Menu scene; time scale is set
 * to 1 first because the wait counts scaled time and would never finish at zero.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class loadingyazi : MonoBehaviour
{
	
	public virtual IEnumerator Start ()
	{
		Time.timeScale = 1;
		guiText.fontSize = Screen.width / 30;
		guiText.pixelOffset = new Vector2(-Screen.width / 17.647f, -Screen.height / 3.6f);
		yield return new WaitForSeconds(4);
		Application.LoadLevel("Menu");
	}
	
	public virtual void Update ()
	{
	}
}
