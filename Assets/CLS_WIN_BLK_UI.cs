/*
 * Wraps the win panel in the same way: the constructor caches its labels and hides it, UPDATE
 * fills in the labels and final counts when both U and S are 1, and VIEW shows or hides the panel
 * together with GL.SHDW when V is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLS_WIN_BLK_UI
{
    public int S;
    public int U;
    public int V;

    public GameObject GO;
    public Text TITLE_TXT;
    public Text SCORE_TXT;
    public Text SCORE_CXT;
    public Text MOVES_TXT;
    public Text MOVES_CXT;
    public Text TIME_TXT;
    public Text TIME_CXT;
    public Text DONE_TXT;

    /// <summary>
    /// Must run while WIN_BLK_UI is active, because GameObject.Find skips inactive objects.
    /// </summary>
    public CLS_WIN_BLK_UI()
    {
        GO = GameObject.Find("WIN_BLK_UI");

        TITLE_TXT = GameObject.Find("WIN_BLK_UI/TITLE_TXT").GetComponent<Text>();
        SCORE_TXT = GameObject.Find("WIN_BLK_UI/SCORE_TXT").GetComponent<Text>();
        SCORE_CXT = GameObject.Find("WIN_BLK_UI/SCORE_TXT/SCORE_CXT").GetComponent<Text>();
        MOVES_TXT = GameObject.Find("WIN_BLK_UI/MOVES_TXT").GetComponent<Text>();
        MOVES_CXT = GameObject.Find("WIN_BLK_UI/MOVES_TXT/MOVES_CXT").GetComponent<Text>();
        TIME_TXT = GameObject.Find("WIN_BLK_UI/TIME_TXT").GetComponent<Text>();
        TIME_CXT = GameObject.Find("WIN_BLK_UI/TIME_TXT/TIME_CXT").GetComponent<Text>();
        DONE_TXT = GameObject.Find("WIN_BLK_UI/DONE_BTN/Text").GetComponent<Text>();

        GO.SetActive(false);
    }

    public static void UPDATE()
    {
        // Requires S to be 1, so a hide request never raises V here; the hide branch in VIEW runs
        // only when V is raised elsewhere.
        if (GL.WIN_BLK_UI.U == 1 && GL.WIN_BLK_UI.S == 1)
        {
            GL.WIN_BLK_UI.TITLE_TXT.text = GL.LNG.WIN.ToUpper();
            GL.WIN_BLK_UI.SCORE_TXT.text = GL.LNG.SCORE.ToUpper();
            GL.WIN_BLK_UI.SCORE_CXT.text = "" + GL.SCORE_COUNT;
            GL.WIN_BLK_UI.MOVES_TXT.text = GL.LNG.MOVES.ToUpper();
            GL.WIN_BLK_UI.MOVES_CXT.text = "" + GL.MOVES_COUNT;
            GL.WIN_BLK_UI.TIME_TXT.text = GL.LNG.TIME.ToUpper();
            // Mathf.Floor drops the fraction, so a GAME_TS of 83.7 shows as 83.
            GL.WIN_BLK_UI.TIME_CXT.text = "" + Mathf.Floor(GL.GAME_TS);
            GL.WIN_BLK_UI.DONE_TXT.text = GL.LNG.DONE;

            GL.WIN_BLK_UI.U = 0;
            GL.WIN_BLK_UI.V = 1;
        }
    }

    public static void VIEW()
    {
        if (GL.WIN_BLK_UI.V == 1)
        {
            if (GL.WIN_BLK_UI.S == 1)
            {
                GL.WIN_BLK_UI.GO.SetActive(true);

                GL.SHDW.SetActive(true);
            }
            else if (GL.WIN_BLK_UI.S == 0)
            {
                GL.WIN_BLK_UI.GO.SetActive(false);

                GL.SHDW.SetActive(false);
            }

            GL.WIN_BLK_UI.V = 0;
        }
    }
}
