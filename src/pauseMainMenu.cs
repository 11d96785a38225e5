/*
 * Leaves a paused game for the main menu. It restores timeScale to 1, shows the menu flags, hides
 * the overlay, resets its sorting order to 0 and destroys this object's grandparent.
 */
using UnityEngine;

public class pauseMainMenu : MonoBehaviour {

    GameObject overl;
    void Start()
    {
        overl = GameObject.Find("overlay");
    }

	void OnMouseDown () {
        Time.timeScale = 1;
        iconsMenu.show = true;
        playBtn.show = true;
        competitionBtn.show = true;
        Overlay.show = false;
        overl.GetComponent<SpriteRenderer>().sortingOrder = 0;
        Destroy(transform.parent.transform.parent.gameObject);
        GLOBAL.actualStat = 0;
            
    }
}
