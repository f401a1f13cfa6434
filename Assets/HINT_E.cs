/*
 * Looks for a legal move for card GL.DAD_N and, if it finds one, starts a hint toward it. The four
 * DECK_A piles are tried before the seven DECK_K columns, and the first match wins. On a match,
 * GL.DAD is placed on the card and GL.S_HINT is set to 1.
 */
using UnityEngine;


public class HINT_E : MonoBehaviour
{
    public static void CHECK()
{
   int I2 = 0; 

   // The DECK_A search runs only while no hint target has been chosen.
   if (GL.DAD_HINT_WHAT == string.Empty)
    {

     for (I2 = 1; I2 <= 4; I2++)
      { 

       // A pile takes the card if it is empty and the card is "A", or if the suits match and N is
       // one above the count; for example, count 3 takes N 4.
       if ((GL.DECK_A[I2].COUNT == 0 && GL.DECK[GL.DAD_N].WHAT == "A") || 
           (GL.DECK_A[I2].COUNT > 0 && GL.DECK[GL.DAD_N].SUIT == GL.DECK_A[I2].SUIT && 
            GL.DECK[GL.DAD_N].N == (GL.DECK_A[I2].COUNT + 1)))
         {
          // When GL.DAD_DTYPE is "A", the loop does not break, so it goes on to the remaining
          // piles and then to the column search.
          if (GL.DAD_DTYPE != "A")
           { 
             GL.DAD_HINT_WHAT = "A";
             GL.DAD_HINT_POS_STRT = GL.DECK[GL.DAD_N].GO.GetComponent<RectTransform>().localPosition;
             GL.DAD_HINT_POS_END = GL.DECK_A[I2].POS;

             GL.DAD.GetComponent<RectTransform>().localPosition = GL.DAD_HINT_POS_STRT;
             GL.S_HINT = 1;

             // Speed grows with distance: 600 units gives 2, and anything under 300, including 0,
             // is raised to 1.
             GL.HINT_SPD = Vector2.Distance(GL.DAD_HINT_POS_STRT, GL.DAD_HINT_POS_END);
             if (GL.HINT_SPD > 0) { GL.HINT_SPD /= 300; }
             if (GL.HINT_SPD < 1) { GL.HINT_SPD = 1; }

             print(GL.HINT_SPD);
             break;
            }
          }
       }
     }


    if (GL.DAD_HINT_WHAT == string.Empty)
     {

      for (I2 = 1; I2 <= 7; I2++)
       {
        // A column takes the card if it is empty and the card is "K", or if the colours differ and
        // N is one below the last card, excluding a last N of 14.
        if ((GL.DECK_K[I2].COUNT == 0 && GL.DECK[GL.DAD_N].WHAT == "K") || 
            (GL.DECK_K[I2].COUNT > 0 && GL.DECK[GL.DAD_N].COLOR != GL.DECK_K[I2].CARD_LAST_COLOR && 
            GL.DECK[GL.DAD_N].N == GL.DECK_K[I2].CARD_LAST_N-1  && GL.DECK_K[I2].CARD_LAST_N !=14))
         {
             GL.DAD_HINT_WHAT = "K";
             GL.DAD_HINT_POS_STRT = GL.DECK[GL.DAD_N].GO.GetComponent<RectTransform>().localPosition;
 
             // An empty column targets its base position; otherwise the target is offset from the
             // last card and keeps the dragged card's Z.
             if (GL.DECK_K[I2].COUNT == 0 && GL.DECK[GL.DAD_N].WHAT == "K")
              { GL.DAD_HINT_POS_END = GL.DECK_K[I2].POS; }
              else 
              { 
                float X = GL.DECK_K[I2].POS.x;
                // Target sits one overlap step below the column's last card; with CY 52 and 4
                // cards, Y is POS.y minus 208.
                float Y = GL.DECK_K[I2].POS.y - GL.CY * GL.DECK_K[I2].COUNT;
                 float Z = GL.DECK[GL.DAD_N].Z;
                 GL.DAD_HINT_POS_END = new Vector3(X, Y, Z);
              }

             GL.DAD.GetComponent<RectTransform>().localPosition = GL.DAD_HINT_POS_STRT;
             GL.S_HINT = 1;

             GL.HINT_SPD = Vector2.Distance(GL.DAD_HINT_POS_STRT, GL.DAD_HINT_POS_END);
             if (GL.HINT_SPD > 0) { GL.HINT_SPD /= 300; }
             if (GL.HINT_SPD < 1) { GL.HINT_SPD = 1; }

             print(GL.HINT_SPD);
             break;
           }
        }
      }
   // When no target is found, the drag state is torn down and GL.S_HINT ends at 0, so the caller
   // can try the next card.
   if (GL.S_HINT == 0)
    {
        DAD_V.DSTR();
        GL.S_HINT = 0;
    }
}
}
