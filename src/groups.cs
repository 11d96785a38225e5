using UnityEngine;
using UnityEngine.UI;

public class groups : MonoBehaviour {
	
	private Animator anim;
	/// <summary>
	/// Unlike the sibling panels, Start never resets this, so it keeps whatever a button last set.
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
