/*
 * Starts drags on touch-down and runs stock draws. DOWN_STC matches the touched object to a
 * "CARD[i]" name and takes one of three paths. A single movable card is copied onto the shared
 * GL.DAD proxy, a partly covered tableau card builds a run of clones in GL.DADS, and a stock card
 * sends one or three cards to the waste through DECK_1_TO_2. The drag paths call AUTO_MOVE to
 * preselect a legal target, which the release handlers read. DSTR undoes any earlier drag first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DAD_V : MonoBehaviour {
    /// <summary>
    /// Touch-down entry for a card object; it passes its own name with an empty mode, so the
    /// pointer-positioned drag and the stock draw paths apply.
    /// </summary>
    public void DOWN()
    {
        DOWN_STC(this.name, "");
    }
    /// <summary>
    /// WHAT_F selects the mode: "" for a player touch, or "HINT", which only takes the single-card
    /// path and skips positioning and auto-move.
    /// </summary>
    public static void DOWN_STC(string name, string WHAT_F)
    {
		GameObject GO = GameObject.Find(name);
		// Clearing the previous drag first means a new touch never leaves a second proxy or a
		// hidden card behind; it also zeroes DAD_STS before the check below.
		DSTR();
        if (GL.GAME_STS == 1 && GL.DAD_STS == 0) {
            for (int i = 1; i <= GL.DC; i++) {
                if (name == "CARD[" + i + "]") {
                    // Only cards with CBG_STS 1, or cards in a stock or waste pile, take part; any
                    // other card falls through and nothing happens.
                    if (GL.DECK[i].CBG_STS == 1 || GL.DECK[i].DTYPE == "DECK") {
                        // A single card moves when it is the last card of its tableau column (DN_N
                        // equals the column COUNT), the waste card whose D2_N equals D2_N_LAST, or
                        // any foundation card.
                        if ((GL.DECK[i].DTYPE == "K" && GL.DECK[i].DN_N == GL.DECK_K[GL.DECK[i].DN].COUNT) || (GL.DECK[i].DTYPE == "DECK" && GL.DECK[i].DN == 2 && GL.DECK[i].D2_N == GL.D2_N_LAST)
                            || GL.DECK[i].DTYPE == "A")
                        {
                            GL.DAD_NAME = name;
                            GL.DAD.tag = GO.tag;
                            GL.DAD.GetComponent<RectTransform>().sizeDelta = GO.GetComponent<RectTransform>().sizeDelta;
                            // The proxy is drawn 0.2 larger than the card on x and y, and the card
                            // itself stays hidden while the proxy stands in for it.
                            GL.DAD.GetComponent<RectTransform>().localScale = GO.GetComponent<RectTransform>().localScale + new Vector3(0.2f, 0.2f, 0);
                            GL.DAD.GetComponent<Image>().sprite = GO.GetComponent<Image>().sprite;
                            GL.DAD.GetComponent<Image>().enabled = true;
                            GL.DECK[i].GO.GetComponent<Image>().enabled = false;
                            GL.DAD_N = i;
                            GL.DAD_DN = GL.DECK[i].DN;
                            GL.DAD_STS = 1;
                            GL.DAD_DTYPE = GL.DECK[i].DTYPE;
                            // A player drag puts the proxy at the pointer, raised by DAD_Y, and
                            // asks AUTO_MOVE for a target in mode 1, which checks the foundations
                            // first.
                            if (WHAT_F == "") {
                                GL.DAD.GetComponent<RectTransform>().localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y + GL.DAD_Y);
                                GL.AUTO_MOVE_N = 1;
                                GL.AUTO_MOVE_STS = 0;
                                AUTO_MOVE();
                            }
                            else if (WHAT_F == "HINT") {
                                HINT_E.CHECK();
                            }
                            break;
                        }
                        else if (WHAT_F == "" && GL.DECK[i].DTYPE == "K" && GL.DECK[i].DN_N < GL.DECK_K[GL.DECK[i].DN].COUNT) {
                            GL.DADS = new List<CLS_DECK>();
                            int ds = 0;
                            for (int ii = 1; ii <= GL.DC; ii++) {
                                // Collects the touched card and each face card with a higher DN_N
                                // in its column, copying each one into a clone of the DAD object
                                // under DADS_BLK_UI.
                                if (GL.DECK[ii].CBG_STS == 1 && GL.DECK[ii].DTYPE == "K" && GL.DECK[ii].DN == GL.DECK[i].DN &&
                                    GL.DECK[ii].DN_N >= GL.DECK[i].DN_N) {
                                    GL.DADS.Add(new CLS_DECK());
                                    ds = GL.DADS.Count - 1;
                                    GL.DADS[ds].GO = Instantiate(GameObject.Find("DAD"), new Vector3(0, 0, 0), Quaternion.identity);
                                    GL.DADS[ds].GO.transform.parent = GL.DADS_BLK_UI.transform;
                                    GL.DADS[ds].GO.name = "DADS[" + ds + "]";
                                    GL.DADS[ds].GO.GetComponent<RectTransform>().sizeDelta = GL.DECK[ii].GO.GetComponent<RectTransform>().sizeDelta;
                                    GL.DADS[ds].GO.GetComponent<RectTransform>().localScale = GL.DECK[ii].GO.GetComponent<RectTransform>().localScale + new Vector3(0.2f, 0.2f, 0);
                                    GL.DADS[ds].GO.GetComponent<Image>().sprite = GL.DECK[ii].GO.GetComponent<Image>().sprite;
                                    GL.DADS[ds].GO.GetComponent<Image>().enabled = true;
                                    GL.DADS[ds].I = GL.DECK[ii].I;
                                    GL.DADS[ds].ID = GL.DECK[ii].ID;
                                    GL.DADS[ds].Z = GL.DECK[ii].Z;
                                    // ZD is the 1-based order of collection, which HSORT later
                                    // uses as both sibling index and z.
                                    GL.DADS[ds].ZD = GL.DADS.Count;
                                    GL.DADS[ds].N = GL.DECK[ii].N;
                                    GL.DADS[ds].COLOR = GL.DECK[ii].COLOR;
                                    GL.DADS[ds].DN = GL.DECK[ii].DN;
                                    GL.DECK[ii].GO.GetComponent<Image>().enabled = false;
                                }
                            }
                            // ds is the last list index, so the run is started only when at least
                            // two clones were made.
                            if (ds > 0) {
                                AR_SORT_UP();
                                HSORT();
                                // After AR_SORT_UP, slot 0 holds the lowest Z, and that card
                                // stands for the whole run in AUTO_MOVE and the drop checks; mode
                                // 2 skips the foundation search.
                                GL.DAD_N = GL.DADS[0].I;
                                GL.DAD_DN = GL.DADS[0].DN;
                                GL.DADS_STS = 1;
                                GL.AUTO_MOVE_N = 2;
                                GL.AUTO_MOVE_STS = 0;
                                AUTO_MOVE();
                                break;
                            }
                        }
                        else if (WHAT_F == "" && GL.DECK[i].DTYPE == "DECK" && GL.DECK[i].DN == 1) {
                            int DRAW_CNT = 0;
                            if (GL.STNGS_BLK_UI.S_DRAW3 == 1) {
                                DRAW_CNT = 3;
                                int j = 1;
                                // Draw-three takes the touched card first and then, each time, the
                                // stock card with the highest Z. It stops early once DECK_1_CNT
                                // reaches 0.
                                while (j <= DRAW_CNT) {
                                    if (GL.DECK_1_CNT > 0) {
                                        if (j > 1) {
                                            i = DECK_Z_MAX_ID();
                                        }
                                        DECK_1_TO_2(i, j);
                                        j++;
                                    }
                                    else {
                                        break;
                                    }
                                }
                                int cnt = 0;
                                // After the decrement, j is the number of cards drawn. When fewer
                                // than three were drawn, cnt counts the older waste cards that
                                // still hold a slot.
                                j--;
                                if (j < DRAW_CNT) {
                                    for (int ii = 1; ii <= GL.DC; ii++) {
                                        if (GL.DECK[ii].D2_N > 0) {
                                            cnt++;
                                        }
                                    }
                                }
                                // Each new card turns its work slot into D2_N, offset by cnt.
                                // Example: with old slots 1, 2 and 3 and two stock cards left,
                                // DECK_1_TO_2 lowers the old slots twice to 0, 0 and 1, so cnt is
                                // 1. The new cards become 2 and 3, and D2_N_LAST becomes 2+1=3, so
                                // the last card drawn is the one that can move.
                                for (int ii = 1; ii <= GL.DC; ii++) {
                                    if (GL.DECK[ii].D2_N_WRK > 0) {
                                        GL.DECK[ii].D2_N = GL.DECK[ii].D2_N_WRK+cnt;
                                        GL.DECK[ii].D2_N_WRK = 0;
                                    }
                                }
                                GL.D2_N_LAST += cnt;
                                GL.ID_D2_LAST = i;
                            }
                            else if (GL.STNGS_BLK_UI.S_DRAW3 == 0) {
                                for (int ii = 1; ii <= GL.DC; ii++) {
                                    GL.DECK[ii].D2_N = 0;
                                }
                                DECK_1_TO_2(i, 1);
                                GL.DECK[i].D2_N = 1;
                                GL.DECK[i].D2_N_WRK = 0;
                            }
                            // A stock draw counts as one move and is saved to history whether one
                            // card moved or three.
                            GL.DECK[i].U = 1;
                            GL.MOVES_COUNT++;
                            HSTR.SAVE();
                            if (GL.STNGS_BLK_UI.S_SND == 1) {
                                GL.SNDS[1].Play();
                            }
                            break;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Moves card d onto the waste marker as draw number i. It shifts every numbered waste card
    /// down one slot, updates the pile counters, puts the card on top of the waste stack (DN_N),
    /// stores i in D2_N_WRK for the caller to finalize, and turns the card up.
    /// </summary>
    private static void DECK_1_TO_2(int d, int i)
    {
        GL.DECK[d].GO.transform.position = GL.DECK_POSES["DECK_2"].transform.position;
        GL.DECK[d].U = 1;
        for (int ii = 1; ii <= GL.DC; ii++) {
            if (GL.DECK[ii].D2_N > 0) {
                GL.DECK[ii].D2_N--;
            }
        }
        GL.DECK_1_CNT--;
        GL.DECK_2_CNT++;
        GL.D2_N_LAST = i;
        GL.ID_D2_LAST = d;
        GL.DECK[d].DN = 2;
        GL.DECK[d].D2_N_WRK = i;
        GL.DECK[d].DN_N = GL.DECK_2_CNT;
        GL.DECK[d].CBG_STS = 1;
        DECK.CARD_UP(d);
    }
    /// <summary>
    /// Returns the index of the stock card with the greatest Z, or 0 when no stock card has a Z
    /// above 0.
    /// </summary>
    private static int DECK_Z_MAX_ID()
    {
        int ZM = 0, IDZ = 0;
        for (int i = 1; i <= GL.DC; i++) {
            if (GL.DECK[i].DTYPE == "DECK" && GL.DECK[i].DN == 1 && GL.DECK[i].Z > ZM) {
                ZM = GL.DECK[i].Z; IDZ = i;
            }
        }
        return IDZ;
    }
    /// <summary>
    /// Selection-sorts the run by ascending Z, swapping GO, I, ID and Z with the smallest later
    /// entry, while ZD stays with its slot. It then lays the clones out downward from the pointer.
    /// </summary>
    public static void AR_SORT_UP()
    {
        int ZC = 0, ZD = 0;
        GameObject GO = default(GameObject);
        int I = 0;
        for (int i = 0; i < GL.DADS.Count; i++) {
            ZC = GL.DADS[i].Z; ZD = 0;
            for (int ii = i; ii < GL.DADS.Count; ii++) {
                if (GL.DADS[ii].Z < ZC) {
                    ZC = GL.DADS[ii].Z; ZD = ii;
                }
            }
            // ZD stays 0 when slot i already holds the smallest Z, because only strictly smaller
            // later entries are recorded.
            if (ZD > 0) {
                GO = GL.DADS[i].GO; GL.DADS[i].GO = GL.DADS[ZD].GO; GL.DADS[ZD].GO = GO;
                I = GL.DADS[i].I; GL.DADS[i].I = GL.DADS[ZD].I; GL.DADS[ZD].I = I;
                I = GL.DADS[i].ID; GL.DADS[i].ID = GL.DADS[ZD].ID; GL.DADS[ZD].ID = I;
                I = GL.DADS[i].Z; GL.DADS[i].Z = GL.DADS[ZD].Z; GL.DADS[ZD].Z = I;
            }
        }
        for (int i = 1; i <= GL.DADS.Count; i++) {
            int ii = i - 1;
            // Example: the third clone (ii 2) sits 2·CY below the first clone, which sits DAD_Y
            // above the pointer.
            GL.DADS[ii].GO.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y + GL.DAD_Y - ii * GL.CY);
        }
    }
    /// <summary>
    /// Orders the clones by ZD in both sibling index and world z, so later slots draw over earlier
    /// ones.
    /// </summary>
    public static void HSORT()
    {
        for (int i = 0; i < GL.DADS.Count; i++) {
            GL.DADS[i].GO.transform.SetSiblingIndex(GL.DADS[i].ZD);
            GL.DADS[i].GO.transform.position = new Vector3(GL.DADS[i].GO.transform.position.x, GL.DADS[i].GO.transform.position.y, GL.DADS[i].ZD);
        }
    }
    /// <summary>
    /// Only chooses a target; nothing moves until release, when the drop handlers read
    /// AUTO_MOVE_WHAT and AUTO_MOVE_DN. It needs S_AMOVE 1 and a cleared AUTO_MOVE_STS.
    /// </summary>
    public static void AUTO_MOVE()
    {
        // Mode 1 tries the four foundations first: an empty one takes a card whose WHAT is "A",
        // and a filled one takes the same suit one rank above its count.
        if (GL.STNGS_BLK_UI.S_AMOVE == 1 && GL.AUTO_MOVE_STS == 0 && GL.AUTO_MOVE_N == 1) {
            for (int i = 1; i <= 4; i++) {
                if ((GL.DECK_A[i].COUNT == 0 && GL.DECK[GL.DAD_N].WHAT == "A") ||
                    (GL.DECK_A[i].COUNT > 0 && GL.DECK[GL.DAD_N].SUIT == GL.DECK_A[i].SUIT && GL.DECK[GL.DAD_N].N == GL.DECK_A[i].COUNT + 1))
                {
                    GL.AUTO_MOVE_WHAT = "A"; GL.AUTO_MOVE_DN = i; GL.AUTO_MOVE_STS = 1;
                    break;
                }
            }
        }
        // If no foundation fits, or for a run, the first of the seven columns to accept the card
        // wins: an empty column takes WHAT "K", and a filled one takes an opposite COLOR one below
        // CARD_LAST_N.
        if (GL.STNGS_BLK_UI.S_AMOVE == 1 && GL.AUTO_MOVE_STS == 0) {
            for (int i = 1; i <= 7; i++) {
                if ((GL.DECK_K[i].COUNT == 0 && GL.DECK[GL.DAD_N].WHAT == "K") ||
                        (GL.DECK_K[i].COUNT > 0 && GL.DECK[GL.DAD_N].COLOR != GL.DECK_K[i].CARD_LAST_COLOR && GL.DECK[GL.DAD_N].N == GL.DECK_K[i].CARD_LAST_N - 1 && GL.DECK_K[i].CARD_LAST_N != 14))
                {
                    GL.AUTO_MOVE_WHAT = "K"; GL.AUTO_MOVE_DN = i; GL.AUTO_MOVE_STS = 1;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Ends any drag: it shows the hidden card again, or destroys the run clones and re-enables
    /// every card image, then zeroes all drag state. The GL.DADS list itself is kept.
    /// </summary>
    public static void DSTR()
    {
        if (GL.DAD_STS == 1) {
            GL.DAD.GetComponent<Image>().enabled = false;
            GL.DECK[GL.DAD_N].GO.GetComponent<Image>().enabled = true;
        }
        else if (GL.DADS_STS == 1) {
            for (int i = 0; i < GL.DADS.Count; i++) {
                Destroy(GL.DADS[i].GO);
            }
            for (int i = 1; i <= GL.DC; i++) {
                GL.DECK[i].GO.GetComponent<UnityEngine.UI.Image>().enabled = true;
            }
        }
        GL.DAD_N = 0;
        GL.DAD_DN = 0;
        GL.DAD_STS = 0;
        GL.DADS_STS = 0;
    }
}
