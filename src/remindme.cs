/*
 * Clicking this object deactivates the assigned update panel.
 */
using UnityEngine;

public class remindme : MonoBehaviour {

    public GameObject updatePanel;

	void OnMouseDown()
    {
        updatePanel.SetActive(false);
    }
}
