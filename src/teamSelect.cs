/*
 * Handles a click on a team entry, reading the team number from the parent object's name, and acts
 * on GLOBAL.actualStat: in state 4 it stores the exhibition opponent and starts the match after a
 * second, in state 6 it builds a four-team group for the com table, and otherwise it stores the
 * player's team and moves on to picking an opponent. Each branch hides the eight group click
 * targets and sets the next state.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class teamSelect : MonoBehaviour {

	public GameObject globals, table, bg;

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown ()
	{	
		// The parent name must hold a number as its second space-separated word, e.g. Team 7 gives
		// 7; otherwise Parse or the index throws.
		int selectedTeamNumber = int.Parse(this.transform.parent.name.Split(' ')[1]);
		Debug.Log(selectedTeamNumber);


		//EXH
		if (GLOBAL.actualStat == 4) {
			PlayerPrefs.SetInt ("opponent", selectedTeamNumber);
			GLOBAL.actualStat = 10;
			groups.show = false;
			Overlay.show = false;
			pickOpponent.show = false;
			PlayerPrefs.SetString ("mode", "exh");
			Debug.Log (PlayerPrefs.GetInt ("team") + " -VS- " + PlayerPrefs.GetInt ("opponent"));
			groupAClick.show = false;
			groupBClick.show = false;
			groupCClick.show = false;
			groupDClick.show = false;
			groupEClick.show = false;
			groupFClick.show = false;
			groupGClick.show = false;
			groupHClick.show = false;
			StartCoroutine("startExh");
		} else if (GLOBAL.actualStat == 6) { //COM
			PlayerPrefs.SetInt("team1",selectedTeamNumber);
			PlayerPrefs.SetInt("comStat",2);
			GLOBAL.actualStat = 7;

			PlayerPrefs.SetInt ("team1score", 0);
			PlayerPrefs.SetInt ("team2score", 0);
			PlayerPrefs.SetInt ("team3score", 0);
			PlayerPrefs.SetInt ("team4score", 0);

			// Teams sit in fixed blocks of four, 1-4 up to 29-32, and the blocks do not overlap,
			// so at most one of the checks below picks the key.
			List<int> A = new List<int>() { 1, 2, 3, 4 };
			List<int> B = new List<int>() { 5, 6, 7, 8 };
			List<int> C = new List<int>() { 9, 10, 11, 12 };
			List<int> D = new List<int>() { 13, 14, 15, 16 };
			List<int> H = new List<int>() { 29, 30, 31, 32 };
			List<int> G = new List<int>() { 25, 26, 27, 28 };
			List<int> F = new List<int>() { 21, 22, 23, 24 };
			List<int> E = new List<int>() { 17, 18, 19, 20 };
			List<int> key = new List<int>();
			if (A.Contains(selectedTeamNumber)) {
				key = A;
			}
			if (B.Contains(selectedTeamNumber)) {
				key = B;
			}
			if (C.Contains(selectedTeamNumber)) {
				key = C;
			}
			if (D.Contains(selectedTeamNumber)) {
				key = D;
			}
			if (H.Contains(selectedTeamNumber)) {
				key = H;
			}
			if (G.Contains(selectedTeamNumber)) {
				key = G;
			}
			if (F.Contains(selectedTeamNumber)) {
				key = F;
			}
			if (E.Contains(selectedTeamNumber)) {
				key = E;
			}
			// After removing the pick, the other three members fill team2 to team4 in order, e.g.
			// picking 6 gives 5, 7 and 8; a number outside 1-32 leaves key empty and key[0]
			// throws.
			key.Remove(selectedTeamNumber);
			PlayerPrefs.SetInt("team2",key[0]);
			PlayerPrefs.SetInt("team3",key[1]);
			PlayerPrefs.SetInt("team4",key[2]);

			table.GetComponent<comTable>().refrech ();
			comTable.pass = false;
			groups.show = false;
			Overlay.show = false;
			pickTeam.show = false;
			comTable.show = true;
			continueBtn.stat = 1;
			groupAClick.show = false;
			groupBClick.show = false;
			groupCClick.show = false;
			groupDClick.show = false;
			groupEClick.show = false;
			groupFClick.show = false;
			groupGClick.show = false;
			groupHClick.show = false;
			Debug.Log ("UCL: " + PlayerPrefs.GetInt ("team"));
		} else { // Normal set team
			PlayerPrefs.SetInt ("team", selectedTeamNumber);
			Overlay.show = false;
			groupAClick.show = false;
			groupBClick.show = false;
			groupCClick.show = false;
			groupDClick.show = false;
			groupEClick.show = false;
			groupFClick.show = false;
			groupGClick.show = false;
			groupHClick.show = false;
			pickTeam.show = false;
			pickOpponent.show = true;
			GLOBAL.actualStat = 3;
		}
	}

	/// <summary>
	/// Sets state -1 at once, then after a one-second wait spawns the gameScene resource and hides
	/// the background.
	/// </summary>
	IEnumerator startExh ()
	{
		GLOBAL.actualStat = -1;
		PlayerPrefs.SetString ("mode", "exh");
		yield return new WaitForSeconds (1);
		Instantiate(Resources.Load("gameScene"));
		bg.SetActive(false);
	}
}
