/*
 * Drives the player car: while time runs it steers sideways by device tilt, moves itself and the
 * camera forward at startspeed, builds the score and best score, and on hitting an oncoming car
 * freezes time and swaps the driving buttons for the end-of-game menu. The ileri and geri flags
 * are written by the touch buttons and change speed here.
 */
using System;
using UnityEngine;

[Serializable]
public class kontrol : MonoBehaviour
{
	public GameObject kamera;
	public float startspeed;
	public bool ileri;
	public bool geri;
	public GameObject score;
	public float score1;
	public int score1int;
	public GameObject gameover;
	public GameObject menu;
	public GameObject restart;
	public GameObject exit;
	public GameObject siyahgolgegenis;
	public GameObject ileri1;
	public GameObject geri1;
	public GameObject pause;
	
	
	public virtual void Awake ()
	{
		// Time scale is global and survives scene loads, so this undoes a freeze left by an
		// earlier crash or pause.
		Time.timeScale = 1;
	}
	
	public virtual void Start()
	{
		ileri = false;
		geri = false;
		score1 = 0;
	}
	
	public virtual void Update ()
	{
		// This runs before score1int is updated below, so the saved best lags the displayed score
		// by one frame.
		if (score1int >= PlayerPrefs.GetInt("HG"))
		{
			PlayerPrefs.SetInt("HG", score1int);
		}
		// Steering stops whenever time is paused or frozen after a crash.
		if (1 == Time.timeScale)
		{
			transform.Translate(Input.acceleration.x, 0, 0);
		}
		// Distance is a fifth of the score rate: at startspeed 200 the car moves 40 units per
		// second while the score grows by 200.
		transform.Translate(0, 0, startspeed * Time.deltaTime / 5);
		kamera.transform.Translate(0, 0, startspeed * Time.deltaTime / 5);
		score1 += startspeed * Time.deltaTime;
		score1int = (int)score1;
		// Clamping happens before this frame's change, so startspeed can end a frame slightly
		// outside 200 to 700; at 700 with ileri held it becomes 700 plus 100 times deltaTime until
		// the next clamp.
		if (startspeed <= 200)
		{
			startspeed = 200;
		}
		if (startspeed >= 700)
		{
			startspeed = 700;
		}
		if (ileri == true)
		{
			startspeed += Time.deltaTime * 100;
		}
		if (geri == true)
		{
			startspeed -= Time.deltaTime * 100;
		}
		// With neither button held, speed drifts down by 10 per second toward the 200 floor.
		if (ileri == false && geri == false)
		{
			startspeed -= Time.deltaTime * 10;
		}
		// Keeps the car's x between -13.5 and 13.2.
		if (transform.position.x <= -13.5f)
		{
			Vector3 position = transform.position;
			position.x = -13.5f;
			transform.position = position;
		}
		if (transform.position.x >= 13.2f)
		{
			Vector3 position = transform.position;
			position.x = 13.2f;
			transform.position = position;
		}
		score.guiText.text = score1int + " ";
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		// Matches both the scene's original oncoming car and its spawned clones.
		if (col.gameObject.name == "gelenaraba"
			||
			col.gameObject.name == "gelenaraba(Clone)"
)
		{
			Time.timeScale = 0;
			gameover.gameObject.SetActive(true);
			menu.gameObject.SetActive(true);
			restart.gameObject.SetActive(true);
			exit.gameObject.SetActive(true);
			siyahgolgegenis.gameObject.SetActive(true);
			ileri1.gameObject.SetActive(false);
			geri1.gameObject.SetActive(false);
			pause.gameObject.SetActive(false);
		}
	}
}
