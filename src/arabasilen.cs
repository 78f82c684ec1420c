/*
 * Destroys spawned oncoming cars that enter its trigger at any time, but destroys objects named
 * Place only once evsilen turns true, eight seconds of game time after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class arabasilen : MonoBehaviour
 {
	
	public bool evsilen;
	
	public virtual IEnumerator Start () {
		evsilen = false;
		// WaitForSeconds counts scaled time, so a time scale of zero delays the switch.
		yield return new WaitForSeconds(8);
		evsilen = true;
	}
	
	public virtual void Update () {
		
	}

	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "gelenaraba(Clone)")
			Destroy(other.gameObject);
			
		if (other.gameObject.name == "Place" && evsilen)
			Destroy(other.gameObject);
	}
	
}
