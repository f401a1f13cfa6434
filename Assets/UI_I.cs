/*
 * Finds and caches scene UI objects in GL, hides those that start hidden, creates the panel
 * wrapper objects, and shows the two TTR pointers while S_TTR is still 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_I : MonoBehaviour
{
    public static void MAIN()
    {
        GL.ACOL_BTN = GameObject.Find("ACOL_BTN");        
        // GameObject.Find skips inactive objects, so the child text must be found before its
        // button is hidden; swapping these lines would make the lookup fail.
        GL.ACOL_BTN_TXT = GameObject.Find("ACOL_BTN/Text").GetComponent<Text>();
        GL.ACOL_BTN.SetActive(false);

        // The P and L markers only supply positions: each is read and then deactivated, so a
        // second call would no longer find them.
        GL.ACOL_BTN_POS_P = GameObject.Find("ACOL_BTN_P").GetComponent<RectTransform>().position;
        GameObject.Find("ACOL_BTN_P").SetActive(false);

        GL.ACOL_BTN_POS_L = GameObject.Find("ACOL_BTN_L").GetComponent<RectTransform>().position;
        GameObject.Find("ACOL_BTN_L").SetActive(false);

        GL.PRGS_BLK_UI = GameObject.Find("PRGS_BLK_UI");
        GL.PRGS_BLK_UI.transform.localPosition = Vector3.zero;
        GL.PRGS_BLK_UI.SetActive(false);

        GL.DAD = GameObject.Find("DAD");
        GL.UI = GameObject.Find("[UI] vvvvv");

        GL.SHDW = GameObject.Find("[UI] vvvvv/SHDW");
        GL.SHDW.GetComponent<RectTransform>().position = Vector3.zero;

        GL.DECK_BLK_UI = GameObject.Find("[UI] vvvvv/DECK_BLK_UI");
        GL.DADS_BLK_UI = GameObject.Find("[UI] vvvvv/DADS_BLK_UI");


        GL.WIN_BLK_UI = new CLS_WIN_BLK_UI();
        GL.NEWG_BLK_UI = new CLS_NEWG_BLK_UI();
        GL.LBRD_BLK_UI = new CLS_LBRD_BLK_UI();
        GL.NET_ERR_BLK_UI = new CLS_NET_ERR_BLK_UI();

        GL.STM_TR = GameObject.Find("STM_BLK_UI").transform;
        GL.SCORE_TXT = GameObject.Find("STM_BLK_UI/SCORE_TXT").GetComponent<Text>();
        GL.SCORE_N_TXT = GameObject.Find("STM_BLK_UI/SCORE_TXT/N_TXT").GetComponent<Text>();
        GL.TIME_TXT = GameObject.Find("STM_BLK_UI/TIME_TXT").GetComponent<Text>();
        GL.TIME_N_TXT = GameObject.Find("STM_BLK_UI/TIME_TXT/N_TXT").GetComponent<Text>();
        GL.MOVES_TXT = GameObject.Find("STM_BLK_UI/MOVES_TXT").GetComponent<Text>();
        GL.MOVES_N_TXT = GameObject.Find("STM_BLK_UI/MOVES_TXT/N_TXT").GetComponent<Text>();

        GL.TTR_PNTR_1 = GameObject.Find("TTR_PNTR_BLK[1]");
        GL.TTR_PNTR_1.SetActive(false);
        GL.TTR_PNTR_2 = GameObject.Find("TTR_PNTR_BLK[2]");
        GL.TTR_PNTR_2.SetActive(false);
        // This block sets S_TTR to 1, so the pointers appear only while S_TTR is 0, with TS_TTR
        // set 5 past the current GL.GAME_TS.
        if (GL.S_TTR == 0)
        {
            GL.S_TTR = 1;
            GL.TS_TTR = GL.GAME_TS + 5f;
            GL.TTR_PNTR_1.SetActive(true);
            GL.TTR_PNTR_2.SetActive(true);
        }
        
        GL.TEST_UI_TXT = GameObject.Find("[UI] vvvvv/TEST_UI_TXT").GetComponent<Text>();
    }
}
