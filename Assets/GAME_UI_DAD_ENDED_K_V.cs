/*
 * Applies a drop on one of the seven tableau columns, chosen by a collider named "K_i" or by
 * AUTO_MOVE_DN. The dragged card, or the first card of a run, must have WHAT "K" to go on an empty
 * column, or otherwise differ in COLOR and sit one below CARD_LAST_N. A single card is detached
 * from its source, while a run is appended in sorted order. CARD_LAST_N, CARD_LAST_COLOR and
 * ID_CARD_LAST are left describing the column's last card.
 */
using UnityEngine;

public class GAME_UI_DAD_ENDED_K_V : MonoBehaviour {
    public static void MAIN(string HIT_CLD_TAG, string HIT_CLD_NAME, Vector3 HIT_CLD_POS)
    {
        for (int i = 1; i <= 7; i++) {
            if ((GL.AUTO_MOVE_STS == 0 && HIT_CLD_NAME == "K_" + i) || (GL.AUTO_MOVE_STS == 1 && GL.AUTO_MOVE_DN == i)) {
                if ((GL.DECK_K[i].COUNT == 0 && GL.DECK[GL.DAD_N].WHAT == "K") ||
                    (GL.DECK_K[i].COUNT > 0 && GL.DECK[GL.DAD_N].COLOR != GL.DECK_K[i].CARD_LAST_COLOR && GL.DECK[GL.DAD_N].N == GL.DECK_K[i].CARD_LAST_N - 1 && GL.DECK_K[i].CARD_LAST_N != 14)) {
                    int I = 0;
                    if (GL.DAD_STS == 1) {
                        I = GL.DAD_N;
                        if (GL.DECK[I].DTYPE == "K") {
                            GAME_UI.CARD_LAST_N();
                        }
                        else if (GL.DECK[I].DTYPE == "A") {
                            GL.DECK_A[GL.DECK[I].DN].COUNT--;
                            // Taking a card off a foundation costs 15 under Classic scoring, and
                            // the score is floored at 0.
                            if (GL.STNGS_BLK_UI.SCORE_WHAT == "CLASSIC") {
                                GL.SCORE_COUNT -= 15;
                                if (GL.SCORE_COUNT < 0) {
                                    GL.SCORE_COUNT = 0;
                                }
                            }
                        }
                        else if (GL.DECK[I].DTYPE == "DECK" && GL.DECK[I].DN == 2) {
                            GAME_UI.DECK_2_VIEW(I);
                        }
                        GL.DECK[I].DTYPE = "K";
                        GL.DECK[I].DN = i;
                        GL.DECK_K[i].COUNT++;
                        GL.DECK[I].DN_N = GL.DECK_K[i].COUNT;
                        // CARD_LAST_N tracks the rank the column ends on: 13 for the first card
                        // and one lower for each card added, so a 9 followed by this card gives 8.
                        if (GL.DECK_K[i].COUNT == 1) {
                            GL.DECK_K[i].CARD_LAST_N = 13;
                        }
                        else {
                            GL.DECK_K[i].CARD_LAST_N--;
                        }
                        GL.DECK_K[i].CARD_LAST_COLOR = GL.DECK[I].COLOR;
                        GL.DECK_K[i].ID_CARD_LAST = I;
                        // Example: the third card in a column (COUNT 3) sits 2·CY below the
                        // column's POS.
                        float x = GL.DECK_K[i].POS.x, y = GL.DECK_K[i].POS.y - GL.CY * (GL.DECK_K[i].COUNT - 1);
                        GL.DECK[I].GO.transform.position = new Vector3(x, y, 0);
                        DECK.CARD_UP(I);
                        STARS_EF_E.ADD(GL.DECK[I].GO.transform.position);
                        GL.MOVES_COUNT++;
                        HSTR.SAVE();
                        if (GL.STNGS_BLK_UI.S_SND == 1) {
                            GL.SNDS[1].Play();
                        }
                    }
                    else if (GL.DADS_STS == 1) {
                        // An empty column starts at 14, so the decrement for the run's first card
                        // gives 13, the same value the single-card path sets.
                        if (GL.DECK_K[i].COUNT == 0) {
                            GL.DECK_K[i].CARD_LAST_N = 14;
                        }
                        for (int ii = 0; ii < GL.DADS.Count; ii++) {
                            GAME_UI.CARD_LAST_N();
                            I = GL.DADS[ii].I;
                            GL.DECK[I].DTYPE = "K";
                            GL.DECK[I].DN = i;
                            GL.DECK_K[i].COUNT++;
                            GL.DECK[I].DN_N = GL.DECK_K[i].COUNT;
                            GL.DECK_K[i].CARD_LAST_N--;
                            GL.DECK_K[i].CARD_LAST_COLOR = GL.DECK[I].COLOR;
                            GL.DECK_K[i].ID_CARD_LAST = I;
                            float x = GL.DECK_K[i].POS.x, y = GL.DECK_K[i].POS.y - GL.CY * ( GL.DECK_K[i].COUNT - 1);
                            GL.DECK[I].GO.transform.position = new Vector3(x, y, 0);
                            DECK.CARD_UP(I);
                        }
                        // The effect plays at the last card placed, and the whole run counts as
                        // one move.
                        STARS_EF_E.ADD(GL.DECK[I].GO.transform.position);
                        GL.MOVES_COUNT++;
                        HSTR.SAVE();
                        if (GL.STNGS_BLK_UI.S_SND == 1) {
                            GL.SNDS[1].Play();
                        }
                    }
                }
                // The auto-move choice is cleared even when the drop was illegal, and only the
                // first matching column is handled.
                GL.AUTO_MOVE_WHAT = "";
                GL.AUTO_MOVE_DN = 0;
                GL.AUTO_MOVE_STS = 0;
                break;
            }
        }
    }
}
