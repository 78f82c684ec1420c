/*
 * Touch button that raises the ileri flag on car1's kontrol while a finger is held still on it,
 * and lowers it when any touch ends, tinting the texture to show which.
 */
using UnityEngine;

[System.Serializable]
public class ileri : MonoBehaviour
{
	public GameObject car1;
	
	public GUITexture buton;
	
	
	public virtual void Start ()
	{
		guiTexture.pixelInset = new Rect(Screen.width / 4, -Screen.height / 2.057f, Screen.width / 6, Screen.height / 3.6f);
	}
	
	public virtual void Update ()
	{
		foreach (Touch touch in Input.touches)
		{
			// A moving touch does not count; the finger must be stationary over the button.
			if (TouchPhase.Stationary == touch.phase && buton.HitTest(touch.position))
			{
				car1.GetComponent<kontrol>().ileri = true;
				guiTexture.color = new Color32(255, 0, 0, 128);
			}
			else if (TouchPhase.Ended == touch.phase)
			{
				car1.GetComponent<kontrol>().ileri = false;
				guiTexture.color = new Color32(220, 255, 0, 128);
			}
		}
	}
}
