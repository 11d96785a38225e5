using UnityEngine;
using System.Collections;

public class goal : MonoBehaviour {

	public static bool gooal;

	bool touching;

	public GameObject player;
	playerControl go;
	shoot foot;

	// Use this for initialization
	void Start () {
		gooal = false;
		go = player.GetComponent<playerControl> ();
		foot = player.transform.FindChild ("bootContainer1").GetComponent<shoot> ();
	}

	// Update is called once per frame
	void Update () {
		// The scored banner stays hidden until a goal, then shows for 2 seconds before every actor
		// is reset; showing it starts the one goalAnim of that goal.
		if (gooal == false) {
			GetComponent<Renderer>().enabled = false;
		} else if (GetComponent<Renderer>().enabled == false) {
			StartCoroutine(goalAnim());
		}
		// Touch controls work only while a finger is held still; lifting it off the shoot button
		// retracts the foot.
		for (int i = 0; i < Input.touchCount; i++) {
			if(Input.GetTouch(i).phase == TouchPhase.Stationary){
				Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch (i).position);
				Vector2 tPos = new Vector2(worldPoint.x, worldPoint.y);
				Collider2D collider = Physics2D.OverlapPoint(tPos);
				if(collider){
					// Holding still on anything but the shoot button and the arrows retracts the foot.
					if(collider.transform.gameObject.name == "shoot-btn") {
						foot.shootball ();
					}else if(!collider.transform.gameObject.name.StartsWith ("arrow-")) {
						foot.unshootball ();
					}
					if(collider.transform.gameObject.name == "arrow-left"){
					go.onLeftArrow ();
					}
					if(collider.transform.gameObject.name == "arrow-right"){
					go.onRightArrow ();
					}
					if(collider.transform.gameObject.name == "arrow-up"){
						go.onUpArrow ();
					}
				}
			}
			if(Input.GetTouch(i).phase == TouchPhase.Ended){
				Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch (i).position);
				Vector2 tPos = new Vector2(worldPoint.x, worldPoint.y);
				Collider2D collider = Physics2D.OverlapPoint(tPos);
				if(collider){
					if(collider.transform.gameObject.name == "shoot-btn") {
						foot.unshootball ();
					}
				}
			}
		}
	}

	IEnumerator goalAnim(){
		GetComponent<Renderer>().enabled = true;
		yield return new WaitForSeconds (2f);
		// These flags start the player, opponent and ball resets together, and goal detection is
		// then re-enabled.
		playerControl.goal = true;
		enemy.goal = true;
		ball.goal = true;
		gooal = false;
	}
}
