using UnityEngine;

public class enemyHead : MonoBehaviour {

	GameObject globals;
	
	// Use this for initialization
	void Start () {
		globals = GameObject.Find ("GLOBAL");
		// The face sprite comes from the saved opponent number, turned into a string key.
		GetComponent<SpriteRenderer>().sprite = globals.GetComponent<GetTeam>().getFace (PlayerPrefs.GetInt ("opponent").ToString());
	}
	
	// Update is called once per frame
	void Update () {
	}
}
