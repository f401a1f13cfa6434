/*
 * Resets the per-game timers, counters and flags, then loads settings, results and theme choices
 * from PlayerPrefs over hard-coded defaults. After that it either restores a saved game or
 * shuffles a new one. On restore, each GL.DECK slot is re-linked to its object and fixed fields
 * through GL.DECK_DB by the saved ID, so DECK_DB_I must have run first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GAME_VARS_I : MonoBehaviour
{
    public static void MAIN()
    {
        GL.GAME_ST = Time.time;
        GL.GAME_TS = 0f;
        GL.GAME_STS = 1;

        // Clearing this key here, before the check further down, makes that check read 0 and take
        // the shuffle branch.
        if (GL.S_NEW_GAME == 2) { PlayerPrefs.SetInt("DECK[1].DN", 0); } //Reset MVI 
        GL.S_NEW_GAME = 0;
        GL.CMR = Camera.main;
        GL.LNG = new CLS_LNG();
        GL.RSLTS = new Dictionary<int, int>();
        for (int i = 1; i <= 11; i++) { GL.RSLTS[i] = 0; }

        GL.TS_NOTF = 0f;
        GL.DECK_1_CNT = GL.DC;
        GL.DECK_2_CNT = 0;
        GL.D2_N_LAST = 0;
        GL.ID_D2_LAST = 0;

        GL.SCORE_COUNT = 0;
        GL.MOVES_COUNT = 0;

        GL.DECK_MIX_CNT = 0;

        GL.CARDS_OPEN_CNT = 7;
        GL.CARDS_OPEN_SCORE_CNT = 7;

        GL.S_ACOL = 0;
        GL.S_ACOL_BTN = 0;
        GL.DAD_HINT_WHAT = string.Empty;

        GL.S_DECK_ANIM_STRT = 1;
        // GAME_TS was just set to 0, so the start animation deadline is 2.
        GL.TS_DECK_ANIM_STRT = GL.GAME_TS + 2f;

        GL.S_DECK_ANIM_END = 0;
        GL.TS_DECK_ANIM_END = 0f;

        //initialize STNGS
        GL.STNGS_BLK_UI = new CLS_STNGS_BLK_UI();
        GL.STNGS_BLK_UI.S_TIME_AND_MOVES = 1;
        GL.STNGS_BLK_UI.SCORE_WHAT = "CLASSIC";
        GL.STNGS_BLK_UI.SCORE_WHAT_NEW = "CLASSIC";
        GL.STNGS_BLK_UI.S_ORIENTATION = 1;
        GL.STNGS_BLK_UI.S_AMOVE = 1;
        GL.STNGS_BLK_UI.S_SND = 1;
        GL.STNGS_BLK_UI.S_MSC = 0;
        GL.STNGS_BLK_UI.TRACK_WHAT = "ambient-background-music-2_fyimaSH_";

        // PlayerPrefs.GetInt returns 0 for a missing key, so the defaults above stay unless a
        // saved flag exists; the theme check below works the same way.
        if (PlayerPrefs.GetInt("STNGS_BLK_UI.S_SV") != 0)
        { SV.LOAD_STNGS(); }
        GL.STNGS_BLK_UI.U = 1;
        SV_RSLT.LOAD();
       
        //initialize THEMS
        GL.THEMS_CARD_BACKS_CNT = 23;
        GL.THEMS_CARD_FACES_CNT = 10;
        GL.THEMS_BGS_CNT = 21;
        GL.THEMS_BLK_UI = new CLS_THEMS_BLK_UI();
        GL.THEMS_BLK_UI.S_LHANDED = 1;
        SV_THEM_EL.LOAD();
        GL.THEMS_BLK_UI.THEMS_CARD_BACKS_BLK_UI.SetActive(false);
        GL.THEMS_BLK_UI.THEMS_CARD_FACES_BLK_UI.SetActive(false);
        GL.THEMS_BLK_UI.THEMS_BG_BLK_UI.SetActive(false);
        GL.THEMS_BLK_UI.GO.SetActive(false);
        GL.THEME_CARD_BACK_ID = 5;
        GL.THEME_CARD_FACE_ID = 5;
        GL.THEME_BG_ID = 1;
        if (PlayerPrefs.GetInt("THEME_CARD_BACK_ID") != 0)
        { SV.LOAD_THEMS(); }        
        GL.THEMS_BLK_UI.U = 1;

        //MVI
        if (PlayerPrefs.GetInt("DECK[1].DN") != 0)
        {
            SV.LOAD();
            // A restored layout skips the start animation, so DECK_POSES_I takes its DECK.POSES()
            // branch.
            GL.S_DECK_ANIM_STRT = 0;
            // The face-up cards in columns and foundations are counted again, so the next save
            // scores only cards turned up after the restore.
            GL.CARDS_OPEN_SCORE_CNT = 0;

            for (int i = 1; i <= GL.DC; i++)
            {
                if ((GL.DECK[i].DTYPE == "K" || GL.DECK[i].DTYPE == "A") && GL.DECK[i].CBG_STS == 1) { GL.CARDS_OPEN_SCORE_CNT++; }
                int ID = GL.DECK[i].ID;

                // The object comes from GL.DECK_DB by the saved ID and is renamed to slot index i,
                // so object names follow GL.DECK order.
                GL.DECK[i].GO = GL.DECK_DB[ID].GO;                
                GL.DECK[i].GO.name = "CARD[" + i + "]";
                GL.DECK[i].I = i;
                GL.DECK[i].ID = GL.DECK_DB[ID].ID;
                GL.DECK[i].WHAT = GL.DECK_DB[ID].WHAT; // no need to load from sv
                GL.DECK[i].N = GL.DECK_DB[ID].N; // no need to load from sv
                GL.DECK[i].SUIT = GL.DECK_DB[ID].SUIT; // no need to load from sv
                GL.DECK[i].COLOR = GL.DECK_DB[ID].COLOR; // no need to load from sv
            }           
            
        }
        else
        { DECK.MIX(); }   

        // Only a game with no moves gets a score reset. CLASSIC or empty starts at 0 and VEGAS at
        // -GL.DC, for example -52 for 52 keys. Any other SCORE_WHAT, or a restored game with
        // moves, keeps the current SCORE_COUNT.
        if (GL.MOVES_COUNT == 0)
        {
            if (GL.STNGS_BLK_UI.SCORE_WHAT == string.Empty) { GL.SCORE_COUNT = 0; }
            else if (GL.STNGS_BLK_UI.SCORE_WHAT == "CLASSIC") { GL.SCORE_COUNT = 0; }
            else if (GL.STNGS_BLK_UI.SCORE_WHAT == "VEGAS") { GL.SCORE_COUNT = -GL.DC; }
        }
    }
}
