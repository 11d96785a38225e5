using UnityEngine;

public class head : MonoBehaviour {

	GameObject globals;
	
	// Use this for initialization
	void Start () {
		globals = GameObject.Find ("GLOBAL");
		GetTeam getTeam = globals.GetComponent<GetTeam>();
		// Competition mode reads the face key from team1, while other modes read it from team.
		if (PlayerPrefs.GetString ("mode") == "com") {
			GetComponent<SpriteRenderer>().sprite = getTeam.getFace (PlayerPrefs.GetInt ("team1").ToString());
		} else {
			GetComponent<SpriteRenderer>().sprite = getTeam.getFace (PlayerPrefs.GetInt ("team").ToString());
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
