/*
 * At start, activates one of six car objects chosen by the integer saved under the ilkcikanaraba
 * player preference; values outside 1 to 6 leave every car as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class arabayiac : MonoBehaviour
{
	public GameObject car1;
	
	public GameObject car2;
	
	public GameObject car3;
	
	public GameObject car4;
	
	public GameObject car5;
	
	public GameObject car6;
	
	
	public virtual void Start ()
	{
		// GetInt returns 0 when the key is absent, so no car is activated until a value has been
		// saved.
		if (1 == PlayerPrefs.GetInt("ilkcikanaraba"))
		{
			car1.gameObject.SetActive(true);
		}
		if (2 == PlayerPrefs.GetInt("ilkcikanaraba"))
		{
			car2.gameObject.SetActive(true);
		}
		if (3 == PlayerPrefs.GetInt("ilkcikanaraba"))
		{
			car3.gameObject.SetActive(true);
		}
		if (4 == PlayerPrefs.GetInt("ilkcikanaraba"))
		{
			car4.gameObject.SetActive(true);
		}
		if (5 == PlayerPrefs.GetInt("ilkcikanaraba"))
		{
			car5.gameObject.SetActive(true);
		}
		if (6 == PlayerPrefs.GetInt("ilkcikanaraba"))
		{
			car6.gameObject.SetActive(true);
		}
	}
	
	public virtual void Update ()
	{
	}
}
