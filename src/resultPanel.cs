/*
 * Shows the end-of-match result panel and, in competition mode, updates the saved group table.
 * Update copies the static show flag into the animator. showScore fills in team names and scores
 * from GLOBAL, adds points under PlayerPrefs keys of the form team<N>score, destroys the running
 * match and activates the background.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class resultPanel : MonoBehaviour {

    Animator anim;
    public static bool show;
    public GameObject team;
    public GameObject opponent;
    public GameObject teamScore;
    public GameObject opponentScore;
    public GameObject globals;
    public GameObject bg;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();   
	}

    void Update(){
        anim.SetBool("show", show);
    }

	public void showScore (){
        GetTeam gt = globals.GetComponent<GetTeam>();
        // In "com" mode the advance and separator children are shown and the player's team comes
        // from team1. In other modes they are hidden and the team preference is used.
        if(PlayerPrefs.GetString("mode")=="com"){
            transform.FindChild("advance").gameObject.SetActive(true);
            transform.FindChild("separator").gameObject.SetActive(true);
            team.GetComponent<SpriteRenderer>().sprite = gt.getName(PlayerPrefs.GetInt("team1").ToString());
            // Points are added only while comStat is 4 or less. In that case team<comStat> is the
            // slot that scores against the player.
            if (PlayerPrefs.GetInt("comStat") <= 4)
            {
                // Three points for a win and one for a draw. A win gives team1 3, a draw gives 1
                // to team1 and 1 to team<comStat>, and a loss gives team<comStat> 3.
                if(GLOBAL.teamScore>GLOBAL.opponentScore)
                {
                    PlayerPrefs.SetInt("team1score", PlayerPrefs.GetInt("team1score") + 3);
                }
                else if (GLOBAL.teamScore == GLOBAL.opponentScore)
                {
                    PlayerPrefs.SetInt("team1score", PlayerPrefs.GetInt("team1score") + 1);
                    PlayerPrefs.SetInt("team" + PlayerPrefs.GetInt("comStat") + "score", PlayerPrefs.GetInt("team" + PlayerPrefs.GetInt("comStat") + "score") + 1);
                }
                else
                {
                    PlayerPrefs.SetInt("team" + PlayerPrefs.GetInt("comStat") + "score", PlayerPrefs.GetInt("team" + PlayerPrefs.GetInt("comStat") + "score") + 3);
                }
                // The round's other match is simulated between the two slots of 2, 3 and 4 that
                // are not comStat. For example, comStat 3 leaves numList as [2, 4].
                List<int> numList = new List<int>() { 2, 3, 4};
                numList.Remove(PlayerPrefs.GetInt("comStat"));
                // i is 0, 1 or 2 with equal chance: a draw worth 1 point to each slot, a win for
                // numList[0], or a win for numList[1].
                int i = Random.Range(0,3);
                if(i==0)
                {
                    PlayerPrefs.SetInt("team" + numList[0] + "score", PlayerPrefs.GetInt("team" + numList[0] + "score") + 1);
                    PlayerPrefs.SetInt("team" + numList[1] + "score", PlayerPrefs.GetInt("team" + numList[1] + "score") + 1);
                }
                if(i==1)
                {
                    PlayerPrefs.SetInt("team" + numList[0] + "score", PlayerPrefs.GetInt("team" + numList[0] + "score") + 3);
                }
                if (i == 2)
                {
                    PlayerPrefs.SetInt("team" + numList[1] + "score", PlayerPrefs.GetInt("team" + numList[1] + "score") + 3);
                }

            }
            
        }
        else
        {
            team.GetComponent<SpriteRenderer>().sprite = gt.getName(PlayerPrefs.GetInt("team").ToString());
            transform.FindChild("advance").gameObject.SetActive(false);
            transform.FindChild("separator").gameObject.SetActive(false);
        }
        
        // The opponent's name comes from the opponent preference in both modes, and the shown
        // scores are GLOBAL's totals for the match.
        opponent.GetComponent<SpriteRenderer>().sprite = gt.getName(PlayerPrefs.GetInt("opponent").ToString());
        teamScore.GetComponent<Text>().text = GLOBAL.teamScore.ToString();
        opponentScore.GetComponent<Text>().text = GLOBAL.opponentScore.ToString();
        // Once the scores have been read, the running match is found by its instantiated name
        // gameScene(Clone) and destroyed.
        Destroy(GameObject.Find("gameScene(Clone)"));
        bg.SetActive(true);

    }
}
