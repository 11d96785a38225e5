using UnityEngine;
using UnityEngine.UI;

public class pausepanel : MonoBehaviour {

	private Animator anim;
	public static bool show;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		// Starts hidden, and the animator follows the flag every frame.
		show = false;
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
}
