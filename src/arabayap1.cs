/*
 * Spawns a copy of araba1 at this object's position after a random whole-second delay of 2 to 7,
 * then picks a new delay.
 */
using UnityEngine;

[System.Serializable]
public class arabayap1 : MonoBehaviour
 {
	
	public virtual void Start () {
		sure1 = Random.Range(2,8); 
	}
	
	public float sure1;
	
	public GameObject araba1;
	
	
	public virtual void Update () {
		if (sure1 > 0)
			sure1 = sure1 - Time.deltaTime;
		
		// Clamping the overshoot to exactly zero lets the equality test below fire.
		if (sure1 <= 0)
		sure1 = 0;
		
		
		if (sure1 == 0)
		{
			Instantiate(araba1,transform.position,Quaternion.identity);
			sure1 = Random.Range(2,8); 
		}
	}
}
