using UnityEngine;

public class GLOBAL : MonoBehaviour {

	public static int teamScore;
	public static int opponentScore;
	public static int actualStat;

	// Use this for initialization
	void Start () {
		// A stored 0 means no difficulty was chosen yet, so the opponent plays at level 1.
		if (PlayerPrefs.GetInt ("dif") == 0) {
			PlayerPrefs.SetInt ("dif", 1);
		}
	}
}
