using UnityEngine;

public class newGameBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides the main menu panels and opens team picking with state 5.
	/// </summary>
	void OnMouseDown(){
			competitionBtn.show = false;
			iconsMenu.show = false;
			playBtn.show = false;
			pickTeam.show = true;
			groups.show = true;
			GLOBAL.actualStat = 5;
			comPanel.show = false;
			Overlay.show = false;
	}
}
