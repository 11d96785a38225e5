/*
 * Opens the app's store page through a market URL when clicked.
 */
using UnityEngine;

public class update : MonoBehaviour {

	void OnMouseDown()
	{
		Application.OpenURL ("market://details?id=com.example.footballgame");
	}
}
