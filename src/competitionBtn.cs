using UnityEngine;

public class competitionBtn : MonoBehaviour {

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
	/// Opens the competition panel over the overlay; load game works only with a saved stage.
	/// </summary>
	void OnMouseDown(){
		Overlay.show = true;
		comPanel.show = true;
		loadgameBtn.active = PlayerPrefs.GetInt ("comStat") != 0;
	}
}
