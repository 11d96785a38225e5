using UnityEngine;

public class playBtn : MonoBehaviour {

	private Animator anim;
	public static bool show;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}

	/// <summary>
	/// Hides the main menu and opens team picking for an exhibition with state 1.
	/// </summary>
	void OnMouseDown(){
		competitionBtn.show = false;
		iconsMenu.show = false;
		show = false;
		pickTeam.show = true;
		groups.show = true;
		GLOBAL.actualStat = 1;
	}
}
