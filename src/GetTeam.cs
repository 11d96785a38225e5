/*
 * Looks up a team's face, name or banner sprite by its number given as text; text that is not a
 * number throws.
 */
using UnityEngine;

public class GetTeam : MonoBehaviour {

	// Team n is at index n-1.
	public Sprite[] faces;
	public Sprite[] names;
	public Sprite[] banners;

	public Sprite getFace (string team) {
		return faces [int.Parse (team) - 1];
	}

	public Sprite getName (string team) {
		return names [int.Parse (team) - 1];
	}

	public Sprite getBanner (string team) {
		return banners [int.Parse (team) - 1];
	}
}
