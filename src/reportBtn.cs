/*
 * Clicking this object opens the report web page through Application.OpenURL.
 */
using UnityEngine;

public class reportBtn : MonoBehaviour {

    void OnMouseDown()
    {
        Application.OpenURL("http://dallano.com/report.php");
    }
}
