/*
 * Handles the release of a drag: it finds the collider under the pointer, hands the drop to the
 * foundation or tableau handler, then clears the drag unless S_HINT is set.
 */
using UnityEngine;

public class GAME_UI_DAD_ENDED_V : MonoBehaviour {
    public static void MAIN()
    {
        if (GL.DAD_STS == 1 || GL.DADS_STS == 1) {
            // A zero-direction 2D raycast acts as a point test at the pointer; a preselected
            // auto-move target goes ahead even when nothing is hit.
            RaycastHit2D Hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Hit.collider != null || GL.AUTO_MOVE_STS == 1) {
                string HIT_CLD_TAG = "";
                string HIT_CLD_NAME = "";
                Vector3 HIT_CLD_POS = Vector3.zero;
                if (Hit.collider != null) {
                    HIT_CLD_TAG = Hit.collider.tag;
                    HIT_CLD_NAME = Hit.collider.name;
                    HIT_CLD_POS = Hit.collider.transform.position;
                }
                // With an auto-move target the hit is ignored, so the card goes to that target
                // wherever it is released. Runs (DADS_STS) can only go to a column.
                if ((GL.AUTO_MOVE_STS == 0 && HIT_CLD_TAG == "A" && GL.DAD_STS == 1) || (GL.AUTO_MOVE_STS == 1 && GL.AUTO_MOVE_WHAT == "A" && GL.DAD_STS == 1)) {
                    GAME_UI_DAD_ENDED_A_V.MAIN(HIT_CLD_TAG, HIT_CLD_NAME, HIT_CLD_POS);
                }
                else if ((GL.AUTO_MOVE_STS == 0 && HIT_CLD_TAG == "K") || (GL.AUTO_MOVE_STS == 1 && GL.AUTO_MOVE_WHAT == "K")) {
                    GAME_UI_DAD_ENDED_K_V.MAIN(HIT_CLD_TAG, HIT_CLD_NAME, HIT_CLD_POS);
                }
            }
        }
        // While S_HINT is nonzero the drag state is left in place; otherwise a run is cleaned up
        // here the same way DSTR does it.
        if (GL.S_HINT == 0) {
            if (GL.DAD_STS == 1) {
                DAD_DSTR_E.MAIN();
            }
            else if (GL.DADS_STS == 1) {
                for (int i = 0; i < GL.DADS.Count; i++) {
                    Destroy(GL.DADS[i].GO);
                }
                for (int i = 1; i <= GL.DC; i++) {
                    GL.DECK[i].GO.GetComponent<UnityEngine.UI.Image>().enabled = true;
                }
                GL.DAD_N = 0;
                GL.DAD_DN = 0;
                GL.DADS_STS = 0;
            }
        }
    }
}
