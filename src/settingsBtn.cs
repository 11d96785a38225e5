using UnityEngine;

public class settingsBtn : MonoBehaviour {

	/// <summary>
	/// Opens the settings panel over the overlay and sets actualStat to -1, as likeBtn does.
	/// </summary>
	void OnMouseDown()
	{
		Overlay.show = true;
		settingsPanel.show = true;
		GLOBAL.actualStat = -1;
	}
}
