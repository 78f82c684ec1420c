/*
 * Moves its object forward along local z at one of four speeds picked once at start, and destroys
 * the object when it enters an object named Plane.
 */
using UnityEngine;

[System.Serializable]
public class Arabahız : MonoBehaviour
{
	public float sure1;
	
	
	public virtual void Start () {
		// The integer overload excludes 5, so sure1 holds 1 to 4 and each value matches one speed
		// branch in Update.
		sure1 = Random.Range(1,5); 
	}
	
	public virtual void Update () {
		if (sure1==1)
			transform.Translate(0,0, 10* Time.deltaTime);
		if (sure1==2)
			transform.Translate(0,0, 17 * Time.deltaTime);
		if (sure1==3)
			transform.Translate(0,0, 25 * Time.deltaTime);
		if (sure1==4)
			transform.Translate(0,0, 35 * Time.deltaTime);
	}

	public virtual void OnTriggerEnter(Collider other) {
    	if (other.gameObject.name == "Plane")
			Destroy(gameObject);
	}
	
	
}
