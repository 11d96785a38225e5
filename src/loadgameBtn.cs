/*
 * Resumes a saved competition on click, but only while the static active flag is set. It jumps to
 * state 7, hides the menu panels, and shows either the group table or a knockout round.
 */
using UnityEngine;

public class loadgameBtn : MonoBehaviour {

	private SpriteRenderer sr;
	public static bool active;
	public GameObject table;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if (active) {
			GLOBAL.actualStat = 7;

			competitionBtn.show = false;
			iconsMenu.show = false;
			playBtn.show = false;
			comPanel.show = false;
			Overlay.show = false;

			// Saved stages below 5 show the table. From 5 up, the round index is comStat - 5, so a
			// stored 7 opens round 2.
			if (PlayerPrefs.GetInt ("comStat") < 5) {
				table.GetComponent<comTable>().refrech();
				comTable.show = true;
				continueBtn.stat = 1;
			}else {
				Round.actualRound = PlayerPrefs.GetInt ("comStat") - 5;
				Round.show = true;
				continueBtn.stat = 1;
			}
		}
	}
}
