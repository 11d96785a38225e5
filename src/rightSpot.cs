/*
 * On start, moves this object to a fixed local position when the saved ratio preference equals 4.
 */
using UnityEngine;

public class rightSpot : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("ratio") == 4)
        {
            transform.localPosition = new Vector3(0.9f, 0, -1);
        }
	}
}
