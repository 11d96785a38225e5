/*
 * Runs the computer opponent. Difficulty sets its run speed and jump force. Each frame it runs
 * toward a point just right of the ball and jumps when the ball is close above it or low and just
 * ahead. A goal flag sends it back to its start spot with a one-time sound.
 */
using UnityEngine;
using System.Collections;

public class enemy : MonoBehaviour {

	float speed;
	float direction;

	float jumpHeight;
	bool jumped;
	
	public static int score;
	public static bool goal;
	bool played;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("dif") == 1) {
			speed = 2f;
			jumpHeight = 180f;
		}
		if (PlayerPrefs.GetInt ("dif") == 2) {
			speed = 3f;
			jumpHeight = 250f;
		}
		if (PlayerPrefs.GetInt ("dif") == 3) {
			speed = 4f;
			jumpHeight = 300f;
		}
		// Both the local and shared opponent scores start at zero for each match.
		score = 0;
		GLOBAL.opponentScore = 0;
		Physics2D.IgnoreLayerCollision (10, 11);
	}
	
	// Update is called once per frame
	void Update () {
		if (goal) {
			StartCoroutine(resetPos());
		}
		
		// The 0.6 offset keeps it right of the ball. With the ball at x = 1 and the enemy at 2,
		// the sign of 1.6 - 2 is -1, so it moves left by speed units per second.
		direction = Mathf.Sign(ball.ballPos.x+0.6f - transform.position.x);
		transform.Translate(speed*direction*Time.deltaTime, 0, 0);
		
		if (ball.ballPos.y > transform.position.y) {
			// Jump when the ball is overhead within 1 unit either side; jumped blocks a second
			// jump until ground contact.
			if (Mathf.Abs(ball.ballPos.x - transform.position.x) < 1f && jumped == false) {
				GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, jumpHeight));
				jumped = true;
			}
		}
		if (ball.ballPos.y < transform.position.y) {
			// Below it, only a ball up to 1 unit to its right triggers a jump.
			if(ball.ballPos.x - transform.position.x > 0f){
				if (ball.ballPos.x - transform.position.x < 1f && jumped == false) {
					GetComponent<Rigidbody2D>().AddForce (new Vector2 (0, jumpHeight));
					jumped = true;
				}
			}
		}

	}
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.gameObject.tag == "ground") {
			jumped = false;
		}
	}

	IEnumerator resetPos(){
		// The reset position is set on every frame the flag is up, which holds the enemy in place
		// for the two-second pause.
		transform.position = new Vector2(4f,-1.9f);
		// A reset starts on each frame of the flag; only the first plays the sound.
		if (played == false) {
			played = true;
			GetComponent<AudioSource> ().Play ();
		}
		yield return new WaitForSeconds (2f);
		goal = false;
		played = false;
	}
}
