/*
 * Handles the new-game panel. New game and close both set the panel state to 0 and flag it; new
 * game also sets GL.S_NEW_GAME and resets GL.AD_LVL_OK_N.
 */
using UnityEngine;

public class NEWG_BLK_UI_A : MonoBehaviour
{
    public void NEWG_CLK() {NEWG_CLK_STC();}
        public static void NEWG_CLK_STC()
        {
     GL.NEWG_BLK_UI.S = 0;
            GL.NEWG_BLK_UI.U = 1;

            GL.AD_LVL_OK_N = 0;

            GL.S_NEW_GAME = 1;
         }

    public void RSTR_BTN_CLK()
    {
    CLOSE_BTN_CLK_STC();

    // Restart reloads the "START" history entry, then resets the start time, the timer, the
    // tutorial (to -1, with pointers hidden) and the full-screen ad state.
    HSTR.LOAD("START"); 
    GL.GAME_ST = Time.time;
    GL.GAME_TS = 0;

    GL.AD_LVL_OK_N = 0;

    GL.S_TTR = -1;
    GL.TTR_PNTR_1.SetActive(false);
    GL.TTR_PNTR_2.SetActive(false);

    // A full-screen ad in state 1 or 2 is destroyed before the state is set to 3.
    if (GL.S_AD_FUL > 0 && GL.S_AD_FUL < 3) {GL.AD_FUL.Destroy();}
    GL.S_AD_FUL = 3;
   }

    public void LBRD_BTN_CLK()
    {
 GL.LBRD_BLK_UI.S = 1;
            GL.LBRD_BLK_UI.U = 1;
    }

    public void CLOSE_BTN_CLK() {CLOSE_BTN_CLK_STC();}
        public static void CLOSE_BTN_CLK_STC()
        {
     GL.NEWG_BLK_UI.S = 0;
            GL.NEWG_BLK_UI.U = 1;
         }
}
