/*
 * Handles the bottom menu. Settings, themes and new-game open their panels by setting S and U to
 * 1, and undo reloads history; all of these act only while GL.GAME_STS is above zero. Settings and
 * themes also move the tutorial step GL.S_TTR on from 1 or 3 and hide its pointers. Hide toggles
 * the bar, and hint asks DAD_V to try cards until one gives a hint.
 */
using UnityEngine;

public class MN_BTM_BLK_UI_A : MonoBehaviour
{
    public void SETTINGS_BTN_CLK()
    {
      if (GL.GAME_STS > 0)
        {
         GL.STNGS_BLK_UI.S = 1;
         GL.STNGS_BLK_UI.U = 1; 
        }
        // This runs even when GAME_STS is 0, so the tutorial step advances whether or not the
        // panel opened.
        if (GL.S_TTR == 1) { GL.S_TTR++; GL.TTR_PNTR_1.SetActive(false); GL.TTR_PNTR_2.SetActive(false); }
    }

    public void THEMES_UI_CLK()
    {
      if (GL.GAME_STS > 0)
        {
         GL.THEMS_BLK_UI.S = 1;
         GL.THEMS_BLK_UI.U = 1;
        }
        if (GL.S_TTR == 3) { GL.S_TTR++; GL.TTR_PNTR_1.SetActive(false); GL.TTR_PNTR_2.SetActive(false); }
    }

    public void NEWG_BTN_CLK()
    {
      if (GL.GAME_STS > 0)
        {
         GL.NEWG_BLK_UI.S = 1;
         GL.NEWG_BLK_UI.U = 1;
        }
    }

    public void UNDO_BTN_CLK()
    {
      if (GL.GAME_STS > 0)
        {
        // Undo passes an empty key to HSTR.LOAD, while restart in NEWG_BLK_UI_A passes "START".
        HSTR.LOAD(string.Empty);
        }
    }

    public void HIDE_BTN_CLK()
    {
        // The background's visibility picks the direction. The button moves down 120 when the bar
        // hides and back up when it shows, and the two moves must match or repeated toggles drift
        // the button.
        if (GL.MN_BTM_BLK_UI.BG.activeInHierarchy == true)
        {
         GL.MN_BTM_BLK_UI.BG.SetActive(false);
        GL.MN_BTM_BLK_UI.SETTINGS_BTN.SetActive(false);
        GL.MN_BTM_BLK_UI.THEMES_BTN.SetActive(false);
        GL.MN_BTM_BLK_UI.NEWG_BTN.SetActive(false);
        GL.MN_BTM_BLK_UI.HINT_BTN.SetActive(false);
        GL.MN_BTM_BLK_UI.UNDO_BTN.SetActive(false);

        GL.MN_BTM_BLK_UI.HIDE_BTN.GetComponent<UnityEngine.UI.Image>().sprite =  Resources.Load<Sprite>("GAME/IMG/MN_BTM_OPEN_BTN");
         GL.MN_BTM_BLK_UI.HIDE_BTN.GetComponent<RectTransform>().position += new Vector3(0, -120, 0);
        }
        else
        {

         GL.MN_BTM_BLK_UI.BG.SetActive(true);
        GL.MN_BTM_BLK_UI.SETTINGS_BTN.SetActive(true);
        GL.MN_BTM_BLK_UI.THEMES_BTN.SetActive(true);
        GL.MN_BTM_BLK_UI.NEWG_BTN.SetActive(true);
        GL.MN_BTM_BLK_UI.HINT_BTN.SetActive(true);
        GL.MN_BTM_BLK_UI.UNDO_BTN.SetActive(true);

        GL.MN_BTM_BLK_UI.HIDE_BTN.GetComponent<UnityEngine.UI.Image>().sprite =  Resources.Load<Sprite>("GAME/IMG/MN_BTM_HIDE_BTN");
         GL.MN_BTM_BLK_UI.HIDE_BTN.GetComponent<RectTransform>().position += new Vector3(0, +120, 0);
        }

    }

    public void HINT_BTN_CLK()
    {
    HINT_BTN_CLK_STC();
    }

    public static void HINT_BTN_CLK_STC()
    {
      if (GL.GAME_STS > 0)
        {
           // Card GL.ID_D2_LAST is tried first when it is above 0, then the last card of columns
           // 1–7. Each try runs only while GL.S_HINT is still 0, so the first card that has a move
           // stops the rest.
           if (GL.S_HINT == 0 && GL.ID_D2_LAST > 0) { DAD_V.DOWN_STC("CARD[" + GL.ID_D2_LAST + "]", "HINT"); }
           for (int i = 1; i <= 7; i++)
            {
            if (GL.S_HINT == 0)
             {
               DAD_V.DOWN_STC("CARD[" + GL.DECK_K[i].ID_CARD_LAST + "]", "HINT");
             }
           }
        }
    }
}
