/*
 * Drives the ball. Each frame it publishes its position for the opponent scripts to read. It
 * pushes itself away on contact with either foot, but only while that foot's shoot flag is set.
 * After a goal it returns to a kickoff spot that alternates between sides.
 */
using UnityEngine;
using System.Collections;

public class ball : MonoBehaviour {

	ContactPoint2D contactPoint;
	/// <summary>
	/// Copied every frame so that enemy and enemyFoot can track the ball without a reference to it.
	/// </summary>
	public static Vector3 ballPos;	
	
	/// <summary>
	/// Raised by the goal banner after its two-second display and cleared by the first reset
	/// coroutine to finish.
	/// </summary>
	public static bool goal;

	/// <summary>
	/// True puts the next kickoff at x = -2, false at x = 2.
	/// </summary>
	bool myball;

	float enemyShootPower;

	// Use this for initialization
	void Start () {
		myball = true;
		// Difficulty 1 to 3 picks the enemy's kick strength; any other value leaves it 0, so enemy
		// kicks add no force.
		if (PlayerPrefs.GetInt ("dif") == 1) {
			enemyShootPower = -1.5f;
		}
		if (PlayerPrefs.GetInt ("dif") == 2) {
			enemyShootPower = -1.9f;
		}
		if (PlayerPrefs.GetInt ("dif") == 3) {
			enemyShootPower = -2.2f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		ballPos = transform.position;

		// While the flag stays up, a new reset starts every frame, so the ball stays pinned and
		// still for the whole pause.
		if (goal) {
			StartCoroutine(resetPos());
		}
	}
	void OnCollisionEnter2D(Collision2D collision){

		if (collision.gameObject.tag == "boot") {
			contactPoint = collision.contacts[0];
			Vector2 direct = new Vector2(contactPoint.point.x / contactPoint.point.x, contactPoint.point.y / contactPoint.point.y);
			if(shoot.shooting == true){
				GetComponent<Rigidbody2D>().AddForce(direct*2f);
			}
		}
		if (collision.gameObject.tag == "bootEnemy") {
			contactPoint = collision.contacts[0];
			Vector2 direct = new Vector2(contactPoint.point.x / contactPoint.point.x, contactPoint.point.y / contactPoint.point.y);
			if(enemyFoot.shootIt == true){
				GetComponent<Rigidbody2D>().AddForce(direct*enemyShootPower);
			}
		}

	}

	IEnumerator resetPos(){
		if (myball) {
			transform.position = new Vector2 (-2f, 0f);
		} else {
			transform.position = new Vector2 (2f, 0f);
		}
		// Zeroing both velocities stops the ball from carrying its old motion into the kickoff.
		GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		GetComponent<Rigidbody2D>().angularVelocity = 0f;
		yield return new WaitForSeconds (2f);
		// Only the first reset to end clears the flag and switches sides.
		if (goal == false) {
			yield break;
		}
		goal = false;

		// Switching sides here means a goal at x = -2 is followed by a kickoff at x = 2.
		if (myball) {
			myball = false;
		} else {
			myball = true;
		}
	}
}
