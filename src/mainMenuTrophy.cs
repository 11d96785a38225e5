/*
 * Goes back from the trophy screen to the main menu: it shows the menu, hides Round, destroys this
 * button's parent and resets actualStat to 0.
 */
using UnityEngine;

public class mainMenuTrophy : MonoBehaviour {

    void OnMouseDown()
    {
        iconsMenu.show = true;
        competitionBtn.show = true;
        playBtn.show = true;
        Round.show = false;
        Destroy(transform.parent.gameObject);
        GLOBAL.actualStat = 0;
    }
}
