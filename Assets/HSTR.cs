/*
 * Keeps an undo history of game state as a stack in GL.DECKS_H. SAVE appends a snapshot of each
 * card's placement, the seven columns, the four foundations, the pile counters and the score,
 * recounts face-up cards, applies the classic score bonus, persists through SV.SAVE and lays the
 * cards out with DECK.POSES. LOAD copies an earlier snapshot back into the live globals, drops the
 * newest entry and lays the cards out again. After either call the newest entry describes the live
 * layout, which is why LOAD steps back to the one before it.
 */
using UnityEngine;
using UnityEngine.UI;

public class HSTR : MonoBehaviour
{
    //==============================================================
    //==============================================================
    //==============================================================
    //==============================================================
    public static void SAVE()
    {
        GL.DECKS_H.Add( new CLS_DECKS_H() );
        
        int I = GL.DECKS_H.Count - 1, i = 1;

        for ( i = 1; i <= GL.DC; i++ )
        {
            // New objects are created for every snapshot so that no history entry shares state
            // with the live deck.
            GL.DECKS_H[ I ].DECK[ i ] = new CLS_DECK();
        }

        for ( i = 1; i <= 7; i++ )
        {
            GL.DECKS_H[ I ].DECK_K[ i ] = new CLS_DECK_K();
        }

        for ( i = 1; i <= 4; i++ )
        {
            GL.DECKS_H[ I ].DECK_A[ i ] = new CLS_DECK_A();
        }

        // Only placement and face state are copied; identity fields such as ID, N, SUIT, COLOR and
        // GO are not, so LOAD puts positions back onto the same card records.
        for ( i = 1; i <= GL.DC; i++ )
        {
            GL.DECKS_H[ I ].DECK[ i ].DTYPE      = GL.DECK[ i ].DTYPE;
            GL.DECKS_H[ I ].DECK[ i ].DN         = GL.DECK[ i ].DN;
            GL.DECKS_H[ I ].DECK[ i ].DN_N       = GL.DECK[ i ].DN_N;
            GL.DECKS_H[ I ].DECK[ i ].D2_N       = GL.DECK[ i ].D2_N;
            GL.DECKS_H[ I ].DECK[ i ].CBG_STS    = GL.DECK[ i ].CBG_STS;
            GL.DECKS_H[ I ].DECK[ i ].Z          = GL.DECK[ i ].Z;
        }

        for ( i = 1; i <= 7; i++ )
        {
            GL.DECKS_H[ I ].DECK_K[ i ].COUNT             = GL.DECK_K[ i ].COUNT;
            GL.DECKS_H[ I ].DECK_K[ i ].CARD_LAST_N       = GL.DECK_K[ i ].CARD_LAST_N;
            GL.DECKS_H[ I ].DECK_K[ i ].CARD_LAST_COLOR   = GL.DECK_K[ i ].CARD_LAST_COLOR;
            GL.DECKS_H[ I ].DECK_K[ i ].ID_CARD_LAST      = GL.DECK_K[ i ].ID_CARD_LAST;
        }

        for ( i = 1; i <= 4; i++ )
        {
            GL.DECKS_H[ I ].DECK_A[ i ].COUNT = GL.DECK_A[ i ].COUNT;
            GL.DECKS_H[ I ].DECK_A[ i ].SUIT = GL.DECK_A[ i ].SUIT;
        }

        GL.DECKS_H[ I ].DECK_1_CNT    = GL.DECK_1_CNT;
        GL.DECKS_H[ I ].DECK_2_CNT    = GL.DECK_2_CNT;
        GL.DECKS_H[ I ].D2_N_LAST     = GL.D2_N_LAST;
        GL.DECKS_H[ I ].ID_D2_LAST    = GL.ID_D2_LAST;

        // The score is stored before the bonus below is added, so a snapshot holds the score as it
        // was when this call began.
        GL.DECKS_H[ I ].SCORE_COUNT     = GL.SCORE_COUNT;
        GL.DECKS_H[ I ].MIX_CNT         = GL.DECK_MIX_CNT;

        // CARDS_OPEN_CNT counts every face-up card, stock included, while CARDS_OPEN_SCORE_CNT
        // below counts only those in columns and foundations.
        GL.CARDS_OPEN_CNT = 0;
        
        for ( i = 1; i <= GL.DC; i++ )
        {
            if ( GL.DECK[ i ].CBG_STS == 1 )
            {
                GL.CARDS_OPEN_CNT++;
            }
        }
        
        int PREV_CARDS_OPEN_SCORE_CNT = GL.CARDS_OPEN_SCORE_CNT; GL.CARDS_OPEN_SCORE_CNT = 0;

        for ( i = 1; i <= GL.DC; i++ )
        {
            if ( GL.DECK[ i ].DTYPE == "K" || GL.DECK[ i ].DTYPE == "A" )
            {
                if ( GL.DECK[ i ].CBG_STS == 1 )
                {
                    GL.CARDS_OPEN_SCORE_CNT++;
                }
            }
        }

        // In classic scoring, 5 points are awarded when the number of face-up cards in columns and
        // foundations rises, once per call however many cards were turned.
        if ( GL.CARDS_OPEN_SCORE_CNT > PREV_CARDS_OPEN_SCORE_CNT )
        {
            if ( GL.STNGS_BLK_UI.SCORE_WHAT == "CLASSIC" )
            {
                GL.SCORE_COUNT += 5;
            }
        }

        // The score is final before SV.SAVE persists the state; DECK.POSES then moves the cards
        // and repaints any card with U set.
        SV.SAVE();

        DECK.POSES();
    }

    //==============================================================
    public static void LOAD( string WHAT )
    {
        // At least two entries are needed, the newest one and the one to restore; with a single
        // entry the call does nothing.
        if ( GL.DECKS_H.Count > 1 )
        {
            int I = 0, i = 1;

            if( WHAT == string.Empty )
            {
                I = GL.DECKS_H.Count - 2;
            }

            for ( i = 1; i <= GL.DC; i++ )
            {
                GL.DECK[ i ].DTYPE      = GL.DECKS_H[ I ].DECK[ i ].DTYPE;
                GL.DECK[ i ].DN         = GL.DECKS_H[ I ].DECK[ i ].DN;
                GL.DECK[ i ].DN_N       = GL.DECKS_H[ I ].DECK[ i ].DN_N;
                GL.DECK[ i ].D2_N       = GL.DECKS_H[ I ].DECK[ i ].D2_N;
                GL.DECK[ i ].CBG_STS    = GL.DECKS_H[ I ].DECK[ i ].CBG_STS;
                GL.DECK[ i ].Z          = GL.DECKS_H[ I ].DECK[ i ].Z;
                // Every card is marked for a sprite refresh because its face state may have
                // changed.
                GL.DECK[ i ].U          = 1;
            }

            for ( i = 1; i <= 7; i++ )
            {
                GL.DECK_K[ i ].COUNT             = GL.DECKS_H[ I ].DECK_K[ i ].COUNT;
                GL.DECK_K[ i ].CARD_LAST_N       = GL.DECKS_H[ I ].DECK_K[ i ].CARD_LAST_N;
                GL.DECK_K[ i ].CARD_LAST_COLOR   = GL.DECKS_H[ I ].DECK_K[ i ].CARD_LAST_COLOR;
                GL.DECK_K[ i ].ID_CARD_LAST      = GL.DECKS_H[ I ].DECK_K[ i ].ID_CARD_LAST;
            }

            for ( i = 1; i <= 4; i++ )
            {
                GL.DECK_A[ i ].COUNT = GL.DECKS_H[ I ].DECK_A[ i ].COUNT;
                GL.DECK_A[ i ].SUIT = GL.DECKS_H[ I ].DECK_A[ i ].SUIT;
            }

            GL.DECK_1_CNT               = GL.DECKS_H[ I ].DECK_1_CNT;
            GL.DECK_2_CNT               = GL.DECKS_H[ I ].DECK_2_CNT;
            GL.D2_N_LAST                = GL.DECKS_H[ I ].D2_N_LAST;
            GL.ID_D2_LAST               = GL.DECKS_H[ I ].ID_D2_LAST;

            GL.SCORE_COUNT              = GL.DECKS_H[ I ].SCORE_COUNT;
            GL.DECK_MIX_CNT             = GL.DECKS_H[ I ].MIX_CNT;

            GL.CARDS_OPEN_CNT = 0;
            
            for ( i = 1; i <= GL.DC; i++ )
            {
                if ( GL.DECK[ i ].CBG_STS == 1 )
                {
                    GL.CARDS_OPEN_CNT++;
                }
            }
            
            // The open count is recomputed without scoring, so undo never awards points and the
            // next SAVE compares against the restored count.
            int PREV_CARDS_OPEN_SCORE_CNT = GL.CARDS_OPEN_SCORE_CNT; GL.CARDS_OPEN_SCORE_CNT = 0;

            for ( i = 1; i <= GL.DC; i++ )
            {
                if ( GL.DECK[ i ].DTYPE == "K" || GL.DECK[ i ].DTYPE == "A" )
                {
                    if ( GL.DECK[ i ].CBG_STS == 1 )
                    {
                        GL.CARDS_OPEN_SCORE_CNT++;
                    }
                }
            }
            
            // The restored entry stays as the new top, so the next LOAD steps back one further and
            // the next SAVE builds on it.
            GL.DECKS_H.RemoveAt( GL.DECKS_H.Count - 1 );

            // DECK.POSES moves every card to its restored pile and, through VIEW, repaints the
            // cards marked above.
            DECK.POSES();

            // An undo counts as a move.
            GL.MOVES_COUNT++;
        }
    }
}
