/*
 * Shuffles a deck kept in shared GL arrays, deals 28 cards into seven piles, and keeps each card's
 * GameObject order, position and sprite matched to its data. MIX copies GL.DECK_DB into GL.DECK in
 * random order. HSORT applies each card's Z as both sibling index and depth, and CARD_UP lifts one
 * card to the top Z. POSES places cards by pile type, and VIEW reloads sprites only for cards
 * flagged with U. Slots run from 1 to GL.DC.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class DECK : MonoBehaviour
{
	//==============================================================
	//==============================================================
	//==============================================================
	//==============================================================
	public static void MIX()
	{
		// Pool of DB numbers not yet picked; removing each pick from it gives every DB entry
		// exactly one slot.
		GL.DECKN_0 = new List<int>();

		int DECK_COUNT, RND = 0, RND_N = 0;
		
		for ( int i = 1; i <= GL.DC; i++ )
		{
			GL.DECKN_0.Add( i );
		}

		for ( int i = 1; i <= GL.DC; i++ )
		{
			DECK_COUNT = GL.DECKN_0.Count;
			// The int upper bound is exclusive, so with 3 numbers left this gives 1..3, and the
			// decrement turns it into list index 0..2.
			RND = Random.Range( 1, DECK_COUNT + 1 );
			RND--;
			RND_N = GL.DECKN_0[ RND ];

			GL.DECK[ i ].GO = GL.DECK_DB[ RND_N ].GO;
			GL.DECK[ i ].GO.name = "CARD[" + i + "]";
			GL.DECK[ i ].I = i;
			GL.DECK[ i ].ID = GL.DECK_DB[ RND_N ].ID;
			GL.DECK[ i ].WHAT = GL.DECK_DB[ RND_N ].WHAT;
			GL.DECK[ i ].N = GL.DECK_DB[ RND_N ].N;
			GL.DECK[ i ].SUIT = GL.DECK_DB[ RND_N ].SUIT;
			GL.DECK[ i ].COLOR = GL.DECK_DB[ RND_N ].COLOR;
			GL.DECK[ i ].DTYPE = "DECK";
			GL.DECK[ i ].DN = 1;
			GL.DECK[ i ].DN_N = i;
			GL.DECK[ i ].CBG_STS = 0;
			GL.DECK[ i ].Z = i;

			GL.DECKN_0.Remove( RND_N );
		}
		
		HSORT();
	}
	
	//==============================================================
	public static void HSORT()
	{
        int i = 0;

		for ( i = 1; i <= GL.DC; i++ )
		{
            // In UI, later siblings draw over earlier ones, and the z coordinate mirrors the same
            // order.
            GL.DECK[ i ].GO.transform.SetSiblingIndex( GL.DECK[ i ].Z );
			GL.DECK[ i ].GO.transform.position = new Vector3( GL.DECK[ i ].GO.transform.position.x, GL.DECK[ i ].GO.transform.position.y, GL.DECK[ i ].Z );
		}

        for ( i = 1; i <= GL.DC; i++ )
        {
            GL.DECK[ i ].GO.transform.SetSiblingIndex( GL.DECK[ i ].Z );
			GL.DECK[ i ].GO.transform.position = new Vector3( GL.DECK[ i ].GO.transform.position.x, GL.DECK[ i ].GO.transform.position.y, GL.DECK[ i ].Z );
        }
	}
	
	//==============================================================
	public static void START_POSES()
	{
		int ROW = 1, DN = 1, I = GL.DC;

		// Deals from the top slot downward. Each row puts one card on each pile from ROW to 7, so
		// 7+6+5+4+3+2+1 = 28 cards; after pile 7 in row 1, DN restarts at 2. Needs GL.DC of at
		// least 28.
		while ( I > GL.DC - 28 )
		{
			if ( DN > 7 )
			{
				ROW++;
				DN = ROW;
			}

			GL.DECK_K[ DN ].COUNT++;
			GL.DECK_1_CNT--;

			GL.DECK[ I ].DTYPE = "K";
			GL.DECK[ I ].DN = DN;
			GL.DECK[ I ].DN_N = GL.DECK_K[ DN ].COUNT;
			GL.DECK_K[ DN ].CARD_LAST_N = GL.DECK[ I ].N;
			GL.DECK_K[ DN ].CARD_LAST_COLOR = GL.DECK[ I ].COLOR;
			
			CARD_UP( I );
			
			I--;
			DN++;
		}

        for ( int CARD_N_LCL = 1; CARD_N_LCL <= GL.DC; CARD_N_LCL++ )
        {
            int DN_LCL = GL.DECK[ CARD_N_LCL ].DN;
            int DN_N = GL.DECK[ CARD_N_LCL ].DN_N;
            
            if ( GL.DECK[ CARD_N_LCL ].DTYPE == "K" )
            {
                // Only the last card dealt to a pile turns face up and is recorded as that pile's
                // last card.
                if ( DN_N == GL.DECK_K[ DN_LCL ].COUNT )
                {
                    GL.DECK[ CARD_N_LCL ].CBG_STS = 1;
                    GL.DECK_K[ DN_LCL ].ID_CARD_LAST = GL.DECK[ CARD_N_LCL ].I;
                }

                float POS_X = GL.DECK_K[ DN_LCL ].POS.x;
                // Each deeper card sits CY lower, so the third card is 2*CY below the pile. The
                // result goes into POS_NEW, not the transform.
                float POS_Y = GL.DECK_K[ DN_LCL ].POS.y - GL.CY * ( DN_N - 1 );
                float POS_Z = GL.DECK[ CARD_N_LCL ].Z;

                GL.DECK[ CARD_N_LCL ].POS_NEW = new Vector3( POS_X, POS_Y, POS_Z );
            }
        }

		VIEW();
	}
	
	//==============================================================
	public static void POSES()
	{
		float X = 0f, Y = 0f, Z = 0f;

		int DN, DN_N;
		
		for ( int i = 1; i <= GL.DC; i++ )
		{
			DN   = GL.DECK[ i ].DN;
			DN_N = GL.DECK[ i ].DN_N;
			
			if ( GL.DECK[ i ].DTYPE == "K" )
			{
				X = GL.DECK_K[ DN ].POS.x;
                Y = GL.DECK_K[ DN ].POS.y - GL.CY * ( DN_N - 1 );
				Z = GL.DECK[ i ].Z;

				GL.DECK[ i ].GO.transform.position = new Vector3( X, Y, Z );
			}
			else if ( GL.DECK[ i ].DTYPE == "A" )
			{	
				X = GL.DECK_A[ DN ].POS.x;
				Y = GL.DECK_A[ DN ].POS.y;
				Z = GL.DECK[ i ].Z;

				GL.DECK[ i ].GO.transform.position = new Vector3( X, Y, Z );
			}
			else if( GL.DECK[ i ].DTYPE == "DECK" )
			{
				X = GL.DECK_POSES[ "DECK_" + DN ].transform.position.x;
				Y = GL.DECK_POSES[ "DECK_" + DN ].transform.position.y;
				Z = GL.DECK[ i ].Z;
				GL.DECK[ i ].GO.transform.position = new Vector3( X, Y, Z );
				
				// Extra cards in slot 2 fan out 50 units each, to the right unless left-handed
				// mode is on; D2_N 3 shifts the card by 100.
				if ( DN == 2 && GL.DECK[ i ].D2_N > 1 )
				{
					if ( GL.THEMS_BLK_UI.S_LHANDED == 0 )
					{
						GL.DECK[ i ].GO.transform.position += new Vector3( 50 * ( GL.DECK[ i ].D2_N - 1 ), 0f, 0f );
					}
					else
					{
						GL.DECK[ i ].GO.transform.position -= new Vector3( 50 * ( GL.DECK[ i ].D2_N - 1 ), 0f, 0f );
					}
				}
			}
            
            VIEW();
		}
		
		HSORT();
	}
	
	//==============================================================
	public static void VIEW()
	{
		for ( int i = 1; i <= GL.DC; i++ )
		{
			if ( GL.DECK[ i ].U == 1 )
			{
				if ( GL.DECK[ i ].CBG_STS == 0 )
				{
					GL.DECK[ i ].GO.GetComponent<Image>().sprite = Resources.Load<Sprite>( "GAME/IMG/DECKS/CBG_" + GL.THEME_CARD_BACK_ID );
				}
				else
				{
					GL.DECK[ i ].GO.GetComponent<Image>().sprite = Resources.Load<Sprite>( "GAME/IMG/DECKS/" + GL.THEME_CARD_FACE_ID + "/" + GL.DECK[ i ].ID );
				}

				// Clearing the flag means each flag set causes one sprite reload.
				GL.DECK[ i ].U = 0;
			}
		}
	}
	
	//==============================================================
	public static void CARD_UP( int N )
	{
		for ( int i = 1; i <= GL.DC; i++ )
		{
			// Cards above N drop one step and N takes DC, which keeps the Zs a permutation of
			// 1..DC. With DC 52 and N at Z 10, Zs 11..52 become 10..51 and N becomes 52.
			if ( GL.DECK[ i ].Z > GL.DECK[ N ].Z )
			{
				GL.DECK[ i ].Z--;
			}
		}
		
		GL.DECK[ N ].Z = GL.DC;
		
		HSORT();
	}
}
