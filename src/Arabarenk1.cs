/*
 * Gives its object one of six colours picked at random at start, then writes that colour to the
 * renderer's material every frame, so the colour stays fixed for the object's life.
 */
using UnityEngine;

[System.Serializable]
public class Arabarenk1 : MonoBehaviour
	 {
	
	public int arabano1;
	
	public virtual void Start () {
		// The integer overload excludes 7, so arabano1 is 1 to 6 and each value it gets here
		// matches one branch in Update.
		arabano1 = Random.Range(1, 7);
	}
	
	
	public virtual void Update () {
		if (arabano1 == 1)
			gameObject.renderer.material.color = new Color32(255, 255, 255, 255);
		else if (arabano1 == 2)
			gameObject.renderer.material.color = new Color32(255, 0, 0, 255);
		else if (arabano1 == 3)
			gameObject.renderer.material.color = new Color32(0, 149, 255, 255);
		else if (arabano1 == 4)
			gameObject.renderer.material.color = new Color32(255, 164, 0, 255);
		else if (arabano1 == 5)
			gameObject.renderer.material.color = new Color32(157, 255, 0, 255);
		else if (arabano1 == 6)
			gameObject.renderer.material.color = new Color32(233, 255, 92, 255);
	}
	
}
