/*
 * Moves the player by arrow keys or by public methods that the touch handler calls. It allows a
 * jump only while touching the ground, resets both score counters at start, and returns to its
 * start spot after a goal.
 */
using UnityEngine;
using System.Collections;

public class playerControl : MonoBehaviour {

	public static int score;
	public static bool goal;

	bool jumped;

	// Use this for initialization
	void Start () {
		// Starts as airborne so no jump is possible before the first ground contact.
		jumped = true;
		score = 0;
		GLOBAL.teamScore = 0;
		Physics2D.IgnoreLayerCollision (8, 9);
	}
	
	// Update is called once per frame
	void Update () {
		if (goal) {
			StartCoroutine(resetPos());
		}

		if(Input.GetKey(KeyCode.LeftArrow)) {
			onLeftArrow ();
		}
		if(Input.GetKey(KeyCode.RightArrow)) {
			onRightArrow ();
		}
		// Left and right repeat while held; up fires once per press.
		if(Input.GetKeyDown(KeyCode.UpArrow)) {
			onUpArrow ();
		}
	}
	
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.gameObject.tag == "ground") {
			jumped = false;
		}
	}
	/// <summary>
	/// Leaving the ground counts as a jump, so walking off an edge also blocks jumping.
	/// </summary>
	void OnCollisionExit2D(Collision2D collision){
		if (collision.gameObject.tag == "ground") {
			jumped = true;
		}
	}

	public void onLeftArrow () {
		// Moves 4 units per second; at 50 frames per second that is 0.08 units per call.
		transform.Translate(-4f*Time.deltaTime,0f,0f);
	}
	
	public void onRightArrow () {
		transform.Translate(4f*Time.deltaTime,0f,0f);
	}
	
	public void onUpArrow () {
		if (jumped == false) {
			GetComponent<Rigidbody2D>().AddForce(new Vector2(0,250));
			jumped = true;
		}
	}
	IEnumerator resetPos(){
		// Called every frame the goal flag is up, which keeps the player held at this spot during
		// the pause.
		transform.position = new Vector2(-4f,-2f);
		yield return new WaitForSeconds (2f);
		goal = false;
	}
}
