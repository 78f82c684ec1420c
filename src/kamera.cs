/*
 * Accumulates a score from startspeed times elapsed time, shows its whole part in the score
 * object's text, and saves that under HG when it reaches or passes the stored best.
 */
using System;
using UnityEngine;

[Serializable]
public class kamera : MonoBehaviour
{
	public float startspeed;
	public bool ileri;
	public bool geri;
	public GameObject score;
	public float score1;
	public int score1int;
	
	
	public virtual void Start ()
	{
		ileri = false;
		geri = false;
		score1 = 0;
	}
	
	public virtual void Update ()
	{
		score1 += startspeed * Time.deltaTime;
		// The cast truncates, so 12.9 shows as 12.
		score1int = (int)score1;
		score.guiText.text = score1int + " ";
		if (score1int >= PlayerPrefs.GetInt("HG"))
		{
			PlayerPrefs.SetInt("HG", score1int);
		}
	}
}
