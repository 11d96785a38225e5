using UnityEngine;

public class rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        Application.OpenURL("market://details?id=com.dallano.HFBUCL2016");
    }
}
