/*
 * Destroys spawned copies of the Terrain object that enter its trigger; the name check matches
 * only clones, never the original.
 */
using System;
using UnityEngine;

[Serializable]
public class yolsilen : MonoBehaviour
{
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Terrain(Clone)")
		{
			Destroy(other.gameObject);
		}
	}
}
