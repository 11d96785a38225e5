/*
 * Opens a fixed web page in the system browser when clicked.
 */
using UnityEngine;

public class like : MonoBehaviour {

	void OnMouseDown(){
		Application.OpenURL("http://studio.example/ucl2017/like.html");
	}
}
