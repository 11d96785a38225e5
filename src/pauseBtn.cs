/*
 * Opens the pause panel on a click or on the Escape key, then freezes game time.
 */
using UnityEngine;
using System.Collections;

public class pauseBtn : MonoBehaviour {

    GameObject overl;
    void Start()
    {
       overl =  GameObject.Find("overlay");
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            StartCoroutine("pauseDelay");
        }
    }

	void OnMouseDown () {
        StartCoroutine("pauseDelay");
	}

    /// <summary>
    /// WaitForSeconds runs on scaled time, so timeScale must be set to 0 only after the wait; set
    /// any earlier, the coroutine would never resume.
    /// </summary>
    IEnumerator pauseDelay()
    {
        overl.GetComponent<SpriteRenderer>().sortingOrder = 5;
        pausepanel.show = true;
        Overlay.show = true;
        yield return new WaitForSeconds(0.35f);
        Time.timeScale = 0;
    }
}
