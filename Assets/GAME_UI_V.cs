/*
 * Refreshes the game screen. It updates the language strings, then fills or blanks the score, time
 * and move labels according to S_TIME_AND_MOVES, and updates each panel before the settings and
 * themes panels are drawn.
 */
using UnityEngine;

public class GAME_UI_V : MonoBehaviour {
    public static void MAIN()
    {
        CLS_LNG.UPDATE();
        if (GL.STNGS_BLK_UI.S_TIME_AND_MOVES == 1) {
            GL.SCORE_TXT.text = GL.LNG.SCORE + ":";
            GL.SCORE_N_TXT.text = GL.SCORE_COUNT + "";
            GL.TIME_TXT.text = GL.LNG.TIME + ":";
            // Time shows whole seconds, so a GAME_TS of 12.7 displays as 12; any S_TIME_AND_MOVES
            // other than 0 or 1 leaves the labels unchanged.
            GL.TIME_N_TXT.text = Mathf.Floor(GL.GAME_TS) + "";
            GL.MOVES_TXT.text = GL.LNG.MOVES + ":";
            GL.MOVES_N_TXT.text = GL.MOVES_COUNT + "";
        }
        else if(GL.STNGS_BLK_UI.S_TIME_AND_MOVES == 0) {
            GL.SCORE_TXT.text = "";
            GL.SCORE_N_TXT.text = "";
            GL.TIME_TXT.text = "";
            GL.TIME_N_TXT.text = "";
            GL.MOVES_TXT.text = "";
            GL.MOVES_N_TXT.text = "";
        }
        CLS_MN_BTM_BLK_UI.UPDATE();
        CLS_STNGS_BLK_UI.UPDATE();
        CLS_THEMS_BLK_UI.UPDATE();
        CLS_NEWG_BLK_UI.UPD();
        CLS_LBRD_BLK_UI.UPD();
        CLS_NET_ERR_BLK_UI.UPD();

        CLS_STNGS_BLK_UI.VIEW();
        CLS_THEMS_BLK_UI.VIEW();
    }
}
