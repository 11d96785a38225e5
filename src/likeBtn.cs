using UnityEngine;

public class likeBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Opens the like panel over the overlay and sets actualStat to -1, not the menu's 0.
    /// </summary>
    void OnMouseDown()
    {
        Overlay.show = true;
        likePanel.show = true;
        GLOBAL.actualStat = -1;
    }
}
