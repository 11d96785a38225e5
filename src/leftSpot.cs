/*
 * On start, moves this object to a fixed local position when the saved ratio preference equals 4.
 */
using UnityEngine;

public class leftSpot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    if(PlayerPrefs.GetInt("ratio") == 4)
        {
            transform.localPosition = new Vector3(1.3f,0,-1);
        }
	}
}
