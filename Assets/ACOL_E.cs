/*
 * Starts the auto-collect: sets S_ACOL, stops dragging by clearing GAME_STS, and gives every card
 * CBG_STS and U of 1. Cards whose WHAT is "A" take Z 1 to 4 by suit, and every other card takes
 * its DECK_DB ID plus 4, so it sorts after those four when DECK.HSORT and DECK.VIEW redraw the
 * deck.
 */
using UnityEngine;

public class ACOL_E : MonoBehaviour {
    public static void MAIN()
    {
        GL.S_ACOL = 1;
        GL.GAME_STS = 0;
        for (int i = 1; i <= GL.DC; i++) {
            GL.DECK[i].CBG_STS = 1;
            GL.DECK[i].U = 1;
            if (GL.DECK[i].WHAT == "A") {
                if (GL.DECK[i].SUIT == "B") {
                    GL.DECK[i].Z = 1;
                }
                else if (GL.DECK[i].SUIT == "C") {
                    GL.DECK[i].Z = 2;
                }
                else if (GL.DECK[i].SUIT == "V") {
                    GL.DECK[i].Z = 3;
                }
                else if (GL.DECK[i].SUIT == "K") {
                    GL.DECK[i].Z = 4;
                }
            }
            else {
                GL.DECK[i].Z = GL.DECK_DB[GL.DECK[i].ID].ID + 4;
            }
        }

        DECK.HSORT();
        DECK.VIEW();
    }
}
