/*
 * Applies a drop on one of the four foundations. The target is the collider named "A_i" for a hand
 * drop, or AUTO_MOVE_DN for an auto-move. The card must have WHAT "A" to go on an empty
 * foundation, or otherwise be the next rank of that foundation's suit. A legal move detaches the
 * card from its source, stacks it, scores it and saves history, and the auto-move choice is
 * cleared either way.
 */
using UnityEngine;

public class GAME_UI_DAD_ENDED_A_V : MonoBehaviour {
    public static void MAIN(string HIT_CLD_TAG, string HIT_CLD_NAME, Vector3 HIT_CLD_POS)
    {
        for (int i = 1; i <= 4; i++) {
            if ((GL.AUTO_MOVE_STS == 0 && HIT_CLD_NAME == "A_" + i) || ( GL.AUTO_MOVE_STS == 1 && GL.AUTO_MOVE_DN == i)) {
                if ((GL.DECK_A[i].COUNT == 0 && GL.DECK[GL.DAD_N].WHAT == "A") ||
                    (GL.DECK_A[i].COUNT > 0 && GL.DECK[GL.DAD_N].SUIT == GL.DECK_A[i].SUIT && GL.DECK[GL.DAD_N].N == GL.DECK_A[i].COUNT + 1))
                {
                    int I = GL.DAD_N;
                    // A card moved over from another foundation has scored already.
                    string DTYPE_FROM = GL.DECK[I].DTYPE;
                    // The source pile is updated before the card's DTYPE and DN are overwritten
                    // below.
                    if (GL.DECK[I].DTYPE == "K") {
                        GAME_UI.CARD_LAST_N();
                    }
                    else if (GL.DECK[I].DTYPE == "A") {GL.DECK_A[GL.DECK[I].DN].COUNT--;}
                    else if (GL.DECK[I].DTYPE == "DECK" && GL.DECK[I].DN == 2) {
                        GAME_UI.DECK_2_VIEW(I);
                    }
                    // An empty foundation takes its suit from the first card placed on it.
                    if (GL.DECK[GL.DAD_N].WHAT == "A" && GL.DECK_A[i].COUNT == 0) {
                        GL.DECK_A[i].SUIT = GL.DECK[GL.DAD_N].SUIT;
                    }
                    GL.DECK[GL.DAD_N].DTYPE = "A";
                    GL.DECK[GL.DAD_N].DN = i;
                    GL.DECK_A[i].COUNT++;
                    GL.DECK[GL.DAD_N].DN_N = GL.DECK_A[i].COUNT;
                    // DN is already i at this point, so this reads the target foundation's
                    // position.
                    float x = GL.DECK_A[GL.DECK[I].DN].POS.x, y = GL.DECK_A[GL.DECK[I].DN].POS.y;
                    GL.DECK[GL.DAD_N].GO.transform.position = new Vector3(x, y, 0);
                    DECK.CARD_UP(GL.DAD_N);
                    STARS_EF_E.ADD(GL.DECK[GL.DAD_N].GO.transform.position);
                    GL.MOVES_COUNT++;
                    // Classic scoring adds 10 and Vegas adds 5 for a card arriving from a column
                    // or the waste.
                    if (DTYPE_FROM != "A" && GL.STNGS_BLK_UI.SCORE_WHAT == "CLASSIC") {
                        GL.SCORE_COUNT += 10;
                    }
                    else if (DTYPE_FROM != "A" && GL.STNGS_BLK_UI.SCORE_WHAT == "VEGAS") {
                        GL.SCORE_COUNT += 5;
                    }
                    HSTR.SAVE();
                    if (GL.STNGS_BLK_UI.S_SND == 1) {
                        GL.SNDS[1].Play();
                    }
                }
                // Only the first matching foundation is handled; an illegal drop changes nothing
                // but still clears the auto-move choice.
                GL.AUTO_MOVE_WHAT = "";
                GL.AUTO_MOVE_DN = 0;
                GL.AUTO_MOVE_STS = 0;
                break;
            }
        }
   }
}
