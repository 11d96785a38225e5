/*
 * Copies the static show flag into the animator's show parameter every frame, and activates bg
 * whenever show is true.
 */
using UnityEngine;

public class iconsMenu : MonoBehaviour {
    Animator anim;
    public static bool show;
    public GameObject bg;

	void Start () {
		anim = GetComponent<Animator>();
	}

	void Update () {
		anim.SetBool("show", show );
        if (show == true)
        {
            bg.SetActive(true);
        }

	}
}
