/*
 * Runs a match clock: it starts from the saved chosentime minutes, takes off one second per tick
 * through InvokeRepeating, draws the time as min:ss in a GUIText each frame, and starts gameEnd at
 * 0:00.
 */
using UnityEngine;
using System.Collections;

public class time : MonoBehaviour {

	private float min;
	public static float sec;
	private string seconds;
	private GameObject resPanel;
	public GameObject p20;

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt ("ratio") == 1) {
			transform.localPosition = new Vector3 (1.76f, 1.035f, 0);
		}
		if (PlayerPrefs.GetInt ("ratio") == 2) {
			transform.localPosition = new Vector3 (1.76f, 1.07f, 0);
		}
		if (PlayerPrefs.GetInt ("ratio") == 3) {
			transform.localPosition = new Vector3 (1.76f, 1.13f, 0);
		}


		resPanel = GameObject.Find ("resultPanel");
		min = PlayerPrefs.GetInt ("chosentime");
		sec = 0;
		InvokeRepeating ("countDown", 1, 1);
	}
	
	// Update is called once per frame
	void Update () {
		// Single-digit seconds get a leading zero, so 5 shows as 05.
		if (sec < 10) {
			seconds = "0" + sec;
		} else {
			seconds = string.Empty + sec;
		}
		if (min >= 0 && sec >= 0) {
			GetComponent<GUIText>().text = min + ":" + seconds;
		}
		// This holds on every frame while the clock reads 0:00, so gameEnd is started on each of
		// those frames.
		if (min <= 0 && sec <= 0) {
			StartCoroutine (gameEnd ());
		}
	}

	void countDown ()
	{
		sec -= 1;
		// Going below zero borrows a minute, e.g. 2:00 becomes 1:59.
		if (sec == -1) {
			sec = 59;
			min -= 1;
		}
	}

	IEnumerator gameEnd ()
	{
		// In com mode from comStat 5 on, a drawn score goes to the plus20 object instead of
		// showing the results.
		if (PlayerPrefs.GetString ("mode") == "com" && PlayerPrefs.GetInt ("comStat") >= 5 && GLOBAL.teamScore == GLOBAL.opponentScore) {
			p20.GetComponent<plus20> ().add20 ();
		} else {
			PlayerPrefs.SetInt("playerScore",playerControl.score);
			PlayerPrefs.SetInt("enemyScore",enemy.score);
			GetComponent<AudioSource>().Play();
			resultPanel.show = true;
			resPanel.GetComponent<resultPanel>().showScore();
			yield return new WaitForSeconds (3);
		}
	}

}
