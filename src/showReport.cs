/*
 * On click, raises the overlay and report panel and sets state -1.
 */
using UnityEngine;

public class showReport : MonoBehaviour {
	
	void OnMouseDown()
	{
		Overlay.show = true;
		reportPanel.show = true;
		GLOBAL.actualStat = -1;
	}
}
