/*
 * Updates pile bookkeeping after a card is taken from a pile. CARD_LAST_N shrinks the tableau
 * column named by GL.DAD_DN, then turns up and records the card that becomes its last, or marks
 * the column empty. DECK_2_VIEW takes card N out of the drawn-card fan on pile 2 and brings the
 * next pile 2 card into it. Both only change GL state, so nothing on screen changes until
 * DECK.POSES lays out D2_N offsets and DECK.VIEW repaints cards with U set.
 */
using UnityEngine;

public class GAME_UI : MonoBehaviour
{
    //==============================================================
    //==============================================================
    //==============================================================
    //==============================================================
    public static void CARD_LAST_N()
    {
        // The check reads the current DTYPE of card GL.DAD_N and uses GL.DAD_DN as the column, so
        // both must still describe the card's source when this runs; any other pile type changes
        // nothing.
        if ( GL.DECK[ GL.DAD_N ].DTYPE == "K" )
        {
            // COUNT falls by exactly one per call; for example, a column of 4 drops to 3, and the
            // scan below then looks for its card with DN_N 3.
            GL.DECK_K[ GL.DAD_DN ].COUNT--;

            if ( GL.DECK_K[ GL.DAD_DN ].COUNT > 0 )
            {
                for ( int i = 1; i <= GL.DC; i++ )
                {
                    if ( GL.DECK[ i ].DTYPE == "K" )
                    {
                        if ( GL.DECK[ i ].DN == GL.DAD_DN )
                        {
                            if ( GL.DECK[ i ].DN_N == GL.DECK_K[ GL.DAD_DN ].COUNT )
                            {
                                GL.DECK_K[ GL.DAD_DN ].CARD_LAST_N = GL.DECK[ i ].N;
                                GL.DECK_K[ GL.DAD_DN ].CARD_LAST_COLOR = GL.DECK[ i ].COLOR;
                                GL.DECK_K[ GL.DAD_DN ].ID_CARD_LAST = GL.DECK[ i ].I;
                                
                                // U set to 1 makes the next DECK.VIEW load this card's face
                                // sprite, and the break stops the scan at the first match.
                                GL.DECK[ i ].CBG_STS = 1;
                                GL.DECK[ i ].U = 1;
                                break;
                            }
                        }
                    }
                }
            }
            else if ( GL.DECK_K[ GL.DAD_DN ].COUNT <= 0 )
            {
                // An emptied column is reset to count 0, last rank 0 and no colour, which marks it
                // as empty.
                GL.DECK_K[ GL.DAD_DN ].COUNT = 0;
                GL.DECK_K[ GL.DAD_DN ].CARD_LAST_N = 0;
                GL.DECK_K[ GL.DAD_DN ].CARD_LAST_COLOR = string.Empty;
                GL.DECK_K[ GL.DAD_DN ].ID_CARD_LAST = 0;
            }
        }
    }

    //==============================================================
    public static void DECK_2_VIEW( int N )
    {
        // Card N leaves the fan first. D2_N_LAST counts fanned cards, and DECK_2_CNT is lowered
        // only when at least one card was fanned, so with an empty fan neither counter changes.
        GL.DECK[ N ].D2_N = 0;

        if ( GL.D2_N_LAST > 0 )
        {
            GL.D2_N_LAST--;
            GL.DECK_2_CNT--;
        }
        
        for ( int i = 1; i <= GL.DC; i++ )
        {
            if ( GL.STNGS_BLK_UI.S_DRAW3 == 1 )
            {
                if ( GL.DECK[ i ].DTYPE == "DECK" )
                {
                    if ( GL.DECK[ i ].DN == 2 )
                    {
                        // When DECK_2_CNT is 2 or less, no positive DN_N equals DECK_2_CNT - 2, so
                        // no card joins the fan.
                        if ( GL.DECK[ i ].DN_N > 0 )
                        {
                            // In draw-three mode the card three from the top of pile 2 (DN_N =
                            // count - 2) joins the fan at position 1, and every card already
                            // fanned moves one place further out.
                            if ( GL.DECK[ i ].DN_N == GL.DECK_2_CNT - 2 )
                            {
                                // Example: fanned cards at 1 and 2 become 2 and 3, which
                                // DECK.POSES offsets by 50 and 100 units, while the new card at 1
                                // sits on the pile itself.
                                for ( int j = 1; j <= GL.DC; j++ )
                                {
                                    if ( GL.DECK[ j ].DTYPE == "DECK" )
                                    {
                                        if ( GL.DECK[ j ].DN == 2 )
                                        {
                                            if ( GL.DECK[ j ].D2_N > 0 )
                                            {
                                                GL.DECK[ j ].D2_N++;
                                            }
                                        }
                                    }
                                }
                                
                                GL.DECK[ i ].D2_N = 1;
                                GL.D2_N_LAST++;
                                break;
                            }
                        }
                    }
                }
            }
            else if( GL.STNGS_BLK_UI.S_DRAW3 == 0 )
            {
                if ( GL.DECK[ i ].DTYPE == "DECK" )
                {
                    if ( GL.DECK[ i ].DN == 2 )
                    {
                        if ( GL.DECK[ i ].DN_N > 0 )
                        {
                            // In draw-one mode only the top card of pile 2 becomes visible.
                            if ( GL.DECK[ i ].DN_N == GL.DECK_2_CNT )
                            {
                                GL.DECK[ i ].D2_N = 1;
                                GL.D2_N_LAST++;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
