/*
 * On add20, plays the plus-20 animation and sets time.sec to 20.
 */
using UnityEngine;

public class plus20 : MonoBehaviour {

	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	public void add20(){
		anim.Play ("plus20-nor");
		time.sec = 20;
	}
}
