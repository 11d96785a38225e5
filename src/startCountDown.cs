using UnityEngine;

public class startCountDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.gameObject.SetActive (true);
		// The match stays frozen until this overlay is tapped, and tapping sets timeScale back to
		// 1.
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown ()
	{
		this.gameObject.SetActive (false);
		Time.timeScale = 1;
	}
}
