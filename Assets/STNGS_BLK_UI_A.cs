/*
 * Handles the settings panel. Close sets the panel state to 0, and every switch and dropdown
 * handler ends by setting GL.STNGS_BLK_UI.U to 1 so the panel refreshes. SWITCH_BTN_CLK flips the
 * 0/1 flag named by its argument, and each dropdown maps its index to a scoring mode, a music
 * track or a language.
 */
using UnityEngine;

public class STNGS_BLK_UI_A : MonoBehaviour
{
public void CLOSE_BTN_CLK() {CLOSE_BTN_CLK_STC();}
        public static void CLOSE_BTN_CLK_STC()
        {
     GL.STNGS_BLK_UI.S = 0;
            GL.STNGS_BLK_UI.U = 1;
         }

       public void SWITCH_BTN_CLK(string WHAT)
       {

            // Each flag toggles so that 0 becomes 1 and any other value becomes 0. An unrecognised
            // WHAT changes no flag but still triggers the refresh.
            if (WHAT == "DRAW3")
            {
            if (GL.STNGS_BLK_UI.S_DRAW3 == 0) { GL.STNGS_BLK_UI.S_DRAW3 = 1; } 
             else { GL.STNGS_BLK_UI.S_DRAW3 = 0; }
             }
       else
       if (WHAT == "TIME_AND_MOVES")
            {
            if (GL.STNGS_BLK_UI.S_TIME_AND_MOVES == 0) { GL.STNGS_BLK_UI.S_TIME_AND_MOVES = 1; } 
             else { GL.STNGS_BLK_UI.S_TIME_AND_MOVES = 0; }
             }
       else
       if (WHAT == "ORIENTATION")
       {
          if (GL.STNGS_BLK_UI.S_ORIENTATION == 0) { GL.STNGS_BLK_UI.S_ORIENTATION = 1; } 
             else { GL.STNGS_BLK_UI.S_ORIENTATION = 0; }

       }
       else
       if (WHAT == "SND")
        {
            if (GL.STNGS_BLK_UI.S_SND == 0) { GL.STNGS_BLK_UI.S_SND = 1; } 
             else { GL.STNGS_BLK_UI.S_SND = 0; }
          }
       else
       if (WHAT == "MSC")
        {
            // Music also starts or stops audio source 2 right away, so playback matches the flag
            // at once.
            if (GL.STNGS_BLK_UI.S_MSC == 0) { GL.STNGS_BLK_UI.S_MSC = 1; GL.SNDS[2].Play(); } 
            else { GL.STNGS_BLK_UI.S_MSC = 0; GL.SNDS[2].Stop(); }
        }
       else
        if (WHAT == "AMOVE")
        {
            if (GL.STNGS_BLK_UI.S_AMOVE == 0) { GL.STNGS_BLK_UI.S_AMOVE = 1; } 
            else { GL.STNGS_BLK_UI.S_AMOVE = 0; }
        }



            GL.STNGS_BLK_UI.U = 1;
       }


       public void SCORE_DD_CHANGED()
        {
            // Index 0 gives an empty mode, 1 gives CLASSIC and 2 gives VEGAS, and any other index
            // keeps the previous value. The choice goes into SCORE_WHAT_NEW rather than the active
            // mode, and the win panel is refreshed too.
            if (GL.STNGS_BLK_UI.SCORE_DD.value == 0) { GL.STNGS_BLK_UI.SCORE_WHAT_NEW = string.Empty; } else
            if (GL.STNGS_BLK_UI.SCORE_DD.value == 1) { GL.STNGS_BLK_UI.SCORE_WHAT_NEW = "CLASSIC"; } else
            if (GL.STNGS_BLK_UI.SCORE_DD.value == 2) { GL.STNGS_BLK_UI.SCORE_WHAT_NEW = "VEGAS"; }     
            GL.WIN_BLK_UI.U = 1;
            GL.STNGS_BLK_UI.U = 1;
            }

      public void TRACK_DD_CHANGED()
      {
         // The index picks a clip name under ALL/MSC; any other index reuses the previous name.
         if (GL.STNGS_BLK_UI.TRACK_DD.value == 0) { GL.STNGS_BLK_UI.TRACK_WHAT = "ambient-background-music-2_fyimaSH_"; } else
         if (GL.STNGS_BLK_UI.TRACK_DD.value == 1) { GL.STNGS_BLK_UI.TRACK_WHAT = "Dreams_Production_Music_-_Royalty_Free_from_AudioB"; } else
         if (GL.STNGS_BLK_UI.TRACK_DD.value == 2) { GL.STNGS_BLK_UI.TRACK_WHAT = "Eb\u0020Maj\u0020Endearing\u0020Family\u0020Piano\u0020Production\u0020Music\u0020-\u0020Royalty\u0020Fre"; }

         // The clip is swapped on source 2 and plays only if music is on; otherwise it stays
         // loaded for later.
         GL.SNDS[2].clip = Resources.Load("ALL/MSC/" + GL.STNGS_BLK_UI.TRACK_WHAT) as AudioClip;  
         if (GL.STNGS_BLK_UI.S_MSC == 1) {GL.SNDS[2].Play();} 

         GL.STNGS_BLK_UI.U = 1;
      }


      public void LNG_DD_CHANGED()
      {
         // Index 0 selects EN and any other index selects RU. The language, bottom menu, win panel
         // and settings panel are then all flagged so their text updates.
         if (GL.STNGS_BLK_UI.LNG_DD.value == 0) { GL.LNG.WHAT = "EN"; } else { GL.LNG.WHAT = "RU"; }
         GL.LNG.U = 1; 

         GL.MN_BTM_BLK_UI.U = 1; 

         GL.WIN_BLK_UI.U = 1;
         GL.STNGS_BLK_UI.U = 1;
      }



}
