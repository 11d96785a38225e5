using UnityEngine;

public class choosePlayer : MonoBehaviour {

	Color whitecol;

	// Use this for initialization
	void Start () {
		// Keeps the texture tint at 40% opacity so the picked team looks dimmed.
		whitecol = GetComponent<GUITexture> ().color;
		whitecol.a = 0.4f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		GetComponent<GUITexture> ().color = whitecol;
		// The object name is stored as the team key for the next scene.
		PlayerPrefs.SetString ("chosenTeam", name);
		Debug.Log ("Chosen player :" + PlayerPrefs.GetString ("chosenTeam"));
		Application.LoadLevel ("chooseEnemy");
	}
}
