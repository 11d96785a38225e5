/*
 * Toggles a saved sound switch on click, keeps the sprite in step with it, and each frame mutes or
 * unmutes all audio from the saved value.
 */
using UnityEngine;

public class switcher : MonoBehaviour {

	public Sprite off, on;
	private string soundStat;

	// Use this for initialization
	void Start () {
		// Any value other than off, including an unset key, counts as on and is saved as on.
		if (PlayerPrefs.GetString ("switch") == "off") {
			GetComponent<SpriteRenderer>().sprite = off;
		} else {
			GetComponent<SpriteRenderer>().sprite = on;
			PlayerPrefs.SetString("switch","on");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetString ("switch") == "off") {
			AudioListener.volume = 0;
		}
		if (PlayerPrefs.GetString ("switch") == "on") {
			AudioListener.volume = 1;
		}
	}

	void OnMouseDown ()
	{
		if (PlayerPrefs.GetString ("switch") == "on") {
			GetComponent<SpriteRenderer>().sprite = off;
			PlayerPrefs.SetString("switch","off");
		} else {
			GetComponent<SpriteRenderer>().sprite = on;
			PlayerPrefs.SetString("switch","on");
		}
	}


}
