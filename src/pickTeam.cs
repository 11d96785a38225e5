using UnityEngine;
using UnityEngine.UI;

public class pickTeam : MonoBehaviour {

	private Animator anim;
	/// <summary>
	/// No reset in Start, so visibility persists from whoever set it last.
	/// </summary>
	public static bool show;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
}
