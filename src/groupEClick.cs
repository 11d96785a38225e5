using UnityEngine;
using UnityEngine.UI;

public class groupEClick : MonoBehaviour {
	
	private Animator anim;
	public static bool show;

	// Use this for initialization
	void Start () {
		show = false;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
	/// <summary>
	/// Each click flags the overlay and this panel to show and advances the shared menu state by
	/// one.
	/// </summary>
	void OnMouseDown(){
		Overlay.show = true;
		show = true;
		GLOBAL.actualStat++;
	}
}
