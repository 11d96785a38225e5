/*
 * Credits a goal to the player when the ball enters this trigger. It bumps both player score
 * counters and raises goal.gooal, which shows the goal banner and blocks repeat credit until
 * cleared. Then it plays one of four clips.
 */
using UnityEngine;

public class Rgoaldetec : MonoBehaviour {

	int s;
	public AudioClip goal1;
	public AudioClip goal2;
	public AudioClip goal3;
	public AudioClip goal4;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "ball" && goal.gooal == false) {
			playerControl.score++;
			GLOBAL.teamScore++;
			goal.gooal = true;

			// The upper bound is exclusive, so s is 0 to 3, one value per clip.
			s = Random.Range(0,4);
			if(s==0){
				AudioSource.PlayClipAtPoint(goal1,transform.position);

			}
			if(s==1){
				AudioSource.PlayClipAtPoint(goal2,transform.position);
				
			}
			if(s==2){
				AudioSource.PlayClipAtPoint(goal3,transform.position);
				
			}
			if(s==3){
				AudioSource.PlayClipAtPoint(goal4,transform.position);
				
			}
		}
	}

}
