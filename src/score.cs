/*
 * Places the score text for the stored ratio setting 1 to 3; other values keep its position. Each
 * frame it shows player then enemy score, such as "2-1".
 */
using UnityEngine;

public class Score : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("ratio") == 1) {
			transform.localPosition = new Vector3(1.76f, 0.92f, 0f);
		}
		if(PlayerPrefs.GetInt ("ratio") == 2){
			transform.localPosition = new Vector3(1.76f, 0.95f, 0f);
		}
		if(PlayerPrefs.GetInt ("ratio") == 3){
			transform.localPosition = new Vector3(1.76f, 1f, 0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<GUIText>().text = ""+ playerControl.score + "-" + enemy.score;
	}
}
