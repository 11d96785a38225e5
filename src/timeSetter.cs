/*
 * Highlights this button when its min matches the saved chosentime and saves min on click.
 */
using UnityEngine;

public class timeSetter : MonoBehaviour {

	public int min;
	private SpriteRenderer sr;

	// Use this for initialization
	void Start () {
		sr = GetComponent<SpriteRenderer> ();
		sr.color = new Color (0, 0, 0);
		// An unset chosentime reads as 0, so it defaults to 2.
		if (PlayerPrefs.GetInt ("chosentime") == 0) {
			PlayerPrefs.SetInt ("chosentime",2);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("chosentime") == min) {
			sr.color = new Color(255,255,255);
		} else {
			sr.color = new Color (0, 0, 0);
		}
	}

	void OnMouseDown ()
	{
		PlayerPrefs.SetInt ("chosentime", min);
	}
}
