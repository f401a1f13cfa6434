/*
 * Once S_DECK_ANIM_END is 0 and its time has passed, it calls WIN_E.MAIN when all four foundations
 * hold at least 13 cards.
 */
using UnityEngine;

public class WIN_V : MonoBehaviour {
    public static void EVNT()
    {
        if (GL.S_DECK_ANIM_END == 0 && GL.TS_DECK_ANIM_END < GL.GAME_TS) {
            int FULL_CNT = 0;
            for (int i = 1; i <= 4; i++) {
                if (GL.DECK_A[i].COUNT >= 13) {
                    FULL_CNT++;
                }
            }
            if (FULL_CNT >= 4) {
                WIN_E.MAIN();
            }
        }
    }
}
