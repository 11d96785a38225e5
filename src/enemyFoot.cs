/*
 * Swings the opponent's foot. Each frame it decides whether the ball is low and just to the foot's
 * left, and poses the foot for a kick or at rest. The ball reads the flag when it hits the foot.
 */
using UnityEngine;

public class enemyFoot : MonoBehaviour {

	public static bool shootIt;

	// Use this for initialization
	void Start () {
		Physics2D.IgnoreLayerCollision(10,11);
		shootIt = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Cleared first so the flag holds only for frames where every test below passes.
		shootIt = false;
		if (ball.ballPos.y < transform.position.y + 0.32f) {
			// The ball must be below the foot's height plus 0.32 and within 2 units to its left.
			if(ball.ballPos.x - transform.position.x > -2f){
				if(ball.ballPos.x - transform.position.x < 0f){
					shootIt = true;
				}
			}
		}

		if (shootIt == true) {
			transform.eulerAngles = new Vector3(0f,0f,-30f);
			transform.localPosition = new Vector3(-0.7f,-0.5f,0f);
		}
		if (shootIt == false) {
			transform.rotation = Quaternion.identity;
			transform.localPosition = new Vector3(0f,-0.75f,0f);
		}
	}
}
