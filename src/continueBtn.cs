using UnityEngine;
using System.Collections;

public class continueBtn : MonoBehaviour {

	/// <summary>
	/// 1 while the table or the round screen waits for the next match.
	/// </summary>
	public static int stat;
	public GameObject bg;

	void OnMouseDown () {
		// comStat 2-4 are the group matches against team2-team4, 5-8 the knockout rounds and 9
		// the end.
		if (stat == 1 && PlayerPrefs.GetInt ("comStat") < 9) {
			stat = 0;
			if (PlayerPrefs.GetInt ("comStat") < 5) {
				PlayerPrefs.SetInt ("opponent", PlayerPrefs.GetInt ("team" + PlayerPrefs.GetInt ("comStat")));
			} else {
				// Groups are four consecutive numbers, and the opponent comes from another one.
				int opponent;
				do {
					opponent = Random.Range (1, 33);
				} while ((opponent - 1) / 4 == (PlayerPrefs.GetInt ("team1") - 1) / 4);
				PlayerPrefs.SetInt ("opponent", opponent);
			}
			comTable.show = false;
			Round.show = false;
			StartCoroutine ("startCom");
		}
	}

	IEnumerator startCom ()
	{
		GLOBAL.actualStat = -1;
		PlayerPrefs.SetString ("mode", "com");
		yield return new WaitForSeconds (1);
		Instantiate(Resources.Load("gameScene"));
		bg.SetActive(false);
	}
}
