/*
 * Caches the L and P orientation objects and stores the device orientation with S_ORNT_WAS
 * cleared. It then runs ORNT_CHG_E.MAIN and sets U on four UI blocks. LNG, STNGS_BLK_UI and
 * WIN_BLK_UI are created in GAME_VARS_I and UI_I, which must run first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ORNT_I : MonoBehaviour
{
    public static void MAIN()
    {
        GL.ORNT_L = GameObject.Find("ORNT_BLK_UI/L");
        GL.ORNT_BG_L = GameObject.Find("ORNT_BG_BLK_UI/L");
        GL.ORNT_P = GameObject.Find("ORNT_BLK_UI/P");
        GL.ORNT_BG_P = GameObject.Find("ORNT_BG_BLK_UI/P");

        GL.ORNT_WHAT = Input.deviceOrientation;
        GL.S_ORNT_WAS = 0;
        ORNT_CHG_E.MAIN();

        GL.LNG.U = 1;
        GL.MN_BTM_BLK_UI.U = 1;
        GL.WIN_BLK_UI.U = 1;
        GL.STNGS_BLK_UI.U = 1;

    }
}
