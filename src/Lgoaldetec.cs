/*
 * Trigger zone that counts a goal for the opponent when the ball enters it. It adds one to
 * enemy.score and GLOBAL.opponentScore, sets the shared goal.gooal flag and plays one of four goal
 * clips at its own position.
 */
using UnityEngine;

public class Lgoaldetec : MonoBehaviour {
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

    void OnTriggerEnter2D(Collider2D col)
    {
        // While goal.gooal stays true, any further ball entry is ignored, so one goal is counted
        // at most once.
        if(col.gameObject.tag=="ball"&&!goal.gooal)
        {
            enemy.score = enemy.score + 1;
            GLOBAL.opponentScore = GLOBAL.opponentScore + 1;
            goal.gooal = true;
            // The integer Random.Range excludes its upper bound, so s is 0 to 3 and exactly one
            // clip plays.
            s = Random.Range(0,4);
            if (s == 0)
            {
                AudioSource.PlayClipAtPoint(goal1, gameObject.transform.position);
            }
            if (s == 1)
            {
                AudioSource.PlayClipAtPoint(goal2, gameObject.transform.position);
            }
            if (s == 2)
            {
                AudioSource.PlayClipAtPoint(goal3, gameObject.transform.position);
            }
            if (s == 3)
            {
                AudioSource.PlayClipAtPoint(goal4, gameObject.transform.position);
            }
        }
    
    }
}
