using UnityEngine;

public class comPanel : MonoBehaviour {

	private Animator anim;
	public static bool show;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		show = false;
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
}
