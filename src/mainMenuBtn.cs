/*
 * Return-to-menu button. In competition mode it advances the saved comStat stage and refreshes the
 * table, then hides the result panel and shows the menu.
 */
using UnityEngine;
using AppTrackerUnitySDK;


public class mainMenuBtn : MonoBehaviour {

    public GameObject table;

    void OnMouseDown()
    {
        AppTrackerAndroid.loadModuleToCache("inapp");

        if (PlayerPrefs.GetString("mode") == "com")
            if (PlayerPrefs.GetInt("comStat") < 9)
            {
                PlayerPrefs.SetInt("comStat", PlayerPrefs.GetInt("comStat") + 1);
                table.GetComponent<comTable>().refrech();
            }
        resultPanel.show = false;
        iconsMenu.show = true;
        competitionBtn.show = true;
        playBtn.show = true;
        GLOBAL.actualStat = 0;
    }
}
