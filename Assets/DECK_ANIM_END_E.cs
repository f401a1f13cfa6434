/*
 * Clears the deck-animation flag and timer, flags the win panel for update and plays sound 3.
 */
using UnityEngine;

public class DECK_ANIM_END_E : MonoBehaviour
{
 public static void MAIN()
   {
    GL.S_DECK_ANIM_END = 0;
    GL.TS_DECK_ANIM_END = 0;
    GL.WIN_BLK_UI.U = 1;
    GL.WIN_BLK_UI.S = 1;
    GL.SNDS[3].Play();
   }
}
