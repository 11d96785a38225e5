/*
 * Sets this sprite to the player's team banner through GetTeam on GLOBAL. It reads the team1
 * preference in "com" mode and the team preference otherwise.
 */
using UnityEngine;

public class playerBanner : MonoBehaviour {

	GetTeam gt;
	SpriteRenderer sr;
	// Use this for initialization
	void Start () {
		gt = GameObject.Find("GLOBAL").GetComponent<GetTeam>();
		sr = GetComponent<SpriteRenderer>();
		if(PlayerPrefs.GetString("mode")=="com"){
			sr.sprite = gt.getBanner(PlayerPrefs.GetInt("team1").ToString());	
		}else{
			sr.sprite = gt.getBanner(PlayerPrefs.GetInt("team").ToString());
		}
	}
}
