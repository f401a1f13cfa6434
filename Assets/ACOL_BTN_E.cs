/*
 * Toggles the auto-collect button: showing it sets S_ACOL_BTN to 1 and fills its label, and hiding
 * it resets the flag to 0.
 */
using UnityEngine;

public class ACOL_BTN_E : MonoBehaviour {
	public static void MAIN()
    {
        if (GL.ACOL_BTN.activeInHierarchy == false) {
            GL.ACOL_BTN.SetActive(true);
            GL.S_ACOL_BTN = 1;
            GL.ACOL_BTN_TXT.text = GL.LNG.COLLECT_PACK;
        }
        else {
            GL.ACOL_BTN.SetActive(false);
            GL.S_ACOL_BTN = 0;
        }
    }
}
