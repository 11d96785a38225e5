using UnityEngine;

public class Round : MonoBehaviour {

	private Animator anim;
	public static bool show;
	// 0 is the first knockout round and 3 the final; 4 shows the trophy.
	public static int actualRound;
	public Sprite[] rounds;
	public SpriteRenderer title;
	public GameObject trophy;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
		title.sprite = rounds [actualRound];
		// mainMenuTrophy destroys the trophy when the competition is over.
		if (trophy) {
			trophy.SetActive (actualRound == 4);
		}
	}
}
