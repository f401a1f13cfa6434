/*
 * Ends a won game: saves the result, clears the saved deck, stops play and starts the deck
 * animation timer.
 */
using UnityEngine;

public class WIN_E : MonoBehaviour
{
public static void MAIN()
{
    GL.WIN_BLK_UI.U = 1;
    GL.S_DECK_ANIM_END = 1;
    GL.TS_DECK_ANIM_END = GL.GAME_TS + 5;

    SV_RSLT.SAVE();

    SV_DECK_CLR.MAIN();

    GL.GAME_STS = 0;
    GL.S_ACOL = 0;

    // Each card gets a target far off screen. X lies in 1500..12500 or -12500..-1500. Y lies in
    // 2000..3000 with a 1 in 6 chance, otherwise in -13000..-2000.
    for (int i = 1; i <= GL.DC; i++)
     {
         int X = 0;
         int Y = 0;

         int K = Random.Range(1, 2+1);

         if (K == 1)
         {
          X = Random.Range(1500, 12500+1);
         }
         else
         if (K == 2)
         {
          X = Random.Range(-12500, -1499);
         }

         K = Random.Range(1, 6+1);
         if (K == 1)
         {
          Y = Random.Range(2000, 3000+1);
         }
         else
         if (K > 1)
         {
          Y = Random.Range(-13000, -1999);
         }

         GL.DECK[i].POS_NEW = new Vector3(X, Y, 0);

     }

      GL.AD_LVL_OK_N++;

   } //MAIN
}
