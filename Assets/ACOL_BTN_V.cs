/*
 * Shows the auto-collect button once no "K" card has CBG_STS 0, and hides it otherwise. It toggles
 * only when S_ACOL_BTN disagrees with that result, so repeated calls leave it alone.
 */
using UnityEngine;

public class ACOL_BTN_V : MonoBehaviour {
    public static void EVNT()
    {
        int SHOW = 1;
        for (int i = 1; i <= GL.DC; i++) {
            if (GL.DECK[i].DTYPE == "K" && GL.DECK[i].CBG_STS == 0) {
                SHOW = 0; break;
            }
        }
        if (SHOW == 1 && GL.S_ACOL_BTN == 0) {
            ACOL_BTN_E.MAIN();
        }
        else if (SHOW == 0 && GL.S_ACOL_BTN == 1) {
            ACOL_BTN_E.MAIN();
        }
    }
}
