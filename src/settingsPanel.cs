using UnityEngine;

public class settingsPanel : MonoBehaviour {

	private Animator anim;
	/// <summary>
	/// Other scripts set this flag, and Update copies it to the animator every frame.
	/// </summary>
	public static bool show;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		show = false;
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool("show",show);
	}
}
