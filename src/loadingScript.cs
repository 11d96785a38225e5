/*
 * Keeps the loading screen up for five seconds, then hides it, raises the menu pieces' static show
 * flags and activates the update object.
 */
using UnityEngine;
using System.Collections;

public class loadingScript : MonoBehaviour {

    public GameObject update;
	// Use this for initialization
	void Start () {
        StartCoroutine("loading");
	}

    IEnumerator loading()
    {
        yield return new WaitForSeconds(5);
        gameObject.SetActive(false);
        iconsMenu.show = true;
        competitionBtn.show = true;
        playBtn.show = true;
        update.SetActive(true);
    }
}
