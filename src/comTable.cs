using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class comTable : MonoBehaviour {

	private Animator anim;
	public static bool show;
	public static bool pass;
	public GameObject globals;
	// Row by row, top to bottom: the team's name and its points.
	public SpriteRenderer[] names;
	public Text[] points;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}

	/// <summary>
	/// Lists team1-team4 with their points, most points first; equal points keep that order.
	/// </summary>
	public void refrech () {
		GetTeam gt = globals.GetComponent<GetTeam> ();
		int[] order = new int[] { 1, 2, 3, 4 }.OrderByDescending (t => PlayerPrefs.GetInt ("team" + t + "score")).ToArray ();
		for (int i = 0; i < order.Length; i++) {
			names [i].sprite = gt.getName (PlayerPrefs.GetInt ("team" + order [i]).ToString ());
			points [i].text = PlayerPrefs.GetInt ("team" + order [i] + "score").ToString ();
		}
	}
}
