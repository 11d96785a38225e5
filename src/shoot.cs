/*
 * Poses the player's foot. shootball tilts it 30 degrees forward and raises the flag that lets the
 * ball take a kick. unshootball restores the rest pose and clears the flag.
 */
using UnityEngine;

public class shoot : MonoBehaviour {
	
	public static bool shooting;

	// Use this for initialization
	void Start () {
		Physics2D.IgnoreLayerCollision (8, 9);
		// Matches the rest pose that unshootball restores.
		transform.localPosition = new Vector3 (0, -0.6f, 0);
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void shootball () {
		transform.eulerAngles = new Vector3(0f,0f,30f);
		transform.localPosition = new Vector3(0.5f,-0.4f,0f);
		shooting = true;
	}
	public void unshootball () {
		transform.rotation = Quaternion.identity;
		transform.localPosition = new Vector3 (0, -0.6f, 0);
		shooting = false;
	}
}
