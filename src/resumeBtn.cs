/*
 * Resumes play by undoing pauseBtn. It restores timeScale to 1, hides the pause panel and overlay,
 * and returns the overlay to sorting order 0.
 */
using UnityEngine;

public class resumeBtn : MonoBehaviour {

    GameObject overl;

    void Start()
    {
        overl = GameObject.Find("overlay");
    }

	void OnMouseDown () {
        Time.timeScale = 1;
        pausepanel.show = false;
        Overlay.show = false;
        overl.GetComponent<SpriteRenderer>().sortingOrder = 0;  
	}

   
}
