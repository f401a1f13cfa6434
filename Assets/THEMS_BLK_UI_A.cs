/*
 * Handles the theme panel's buttons by writing shared GL state: S and U on GL.THEMS_BLK_UI set the
 * panel state and request a refresh. Choosing a card back, face or background swaps the sprites in
 * use at once. Clicking an item under a BLR overlay grays it, records its kind and ID, and starts
 * NET_CHK. NET_CHK loads a rewarded video ad when its probe succeeds and raises the network-error
 * panel otherwise. When the ad rewards, the handler removes that item's overlay and saves it.
 * Instance methods forward to static ones, so code without a component can trigger the same
 * actions.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class THEMS_BLK_UI_A : MonoBehaviour
{
	//==============================================================
	//==============================================================
	//==============================================================
	//==============================================================
	public void CLOSE_BTN_CLK()
	{
		CLOSE_BTN_CLK_STC();
	}

	//==============================================================
	public static void CLOSE_BTN_CLK_STC()
	{
		GL.THEMS_BLK_UI.S = 0;
		GL.THEMS_BLK_UI.U = 1;
	}

	//==============================================================
	public void SWITCH_BTN_CLK( string WHAT )
	{
		SWITCH_BTN_CLK_STC( WHAT );
	}

	//==============================================================
	public static void SWITCH_BTN_CLK_STC( string WHAT )
	{
		// Only LHANDED is handled; any other value does nothing.
		if ( WHAT == "LHANDED" )
		{
			if ( GL.THEMS_BLK_UI.S_LHANDED == 0 )
			{
				GL.THEMS_BLK_UI.S_LHANDED = 1;
			}
			else
			{
				GL.THEMS_BLK_UI.S_LHANDED = 0;
			}

			GL.THEMS_BLK_UI.U = 1;

			CLS_THEMS_BLK_UI.UPDATE();
			CLS_THEMS_BLK_UI.VIEW();
			// POSES re-lays the cards so the slot 2 fan flips side at once.
			DECK.POSES();
		}
	}

	//==============================================================
	public void NW_ID_CLK( int ID )
	{
		GL.THEMS_BLK_UI.S = ID;
		GL.THEMS_BLK_UI.U = 1;
	}

	//==============================================================
	public void OK_BTN_CLK()
	{
		OK_BTN_CLK_STC();
	}

	//==============================================================
	public static void OK_BTN_CLK_STC()
	{
		GL.THEMS_BLK_UI.S = 2;
		GL.THEMS_BLK_UI.U = 1;
	}

	//==============================================================
	IEnumerator NET_CHK()
	{
		// A reachability probe: any response headers count as online, and a failed request leaves
		// none.
		WWW CNCT = new WWW( "http://google.com" );
		
		yield return CNCT;

		if ( CNCT.responseHeaders != null && CNCT.responseHeaders.Count > 0 )
		{
			GL.S_NET = true;
		}
		else
		{
			GL.S_NET = false;
		}

		if ( GL.S_NET )
		{
			GL.AD_REQ = new GoogleMobileAds.Api.AdRequest.Builder().Build();
			GL.AD_RVD.LoadAd( GL.AD_REQ, GL.ID_AD_RVD );			
			// The handler is taken off before it is added, so one reward runs it once however often
			// a locked item was clicked.
			GL.AD_RVD.OnAdRewarded -= HandleRewardBasedVideoRewarded;
			GL.AD_RVD.OnAdRewarded += HandleRewardBasedVideoRewarded;

			// Marks a rewarded ad as pending, stamped with GAME_TS plus 0.1, for code that reads
			// these fields.
			GL.TS_AD_RVD = GL.GAME_TS + 0.1f;
			GL.S_AD_RVD = 1;
		}
		else
		{
			GL.NET_ERR_BLK_UI.S = 1;
			GL.NET_ERR_BLK_UI.U = 1;
		}
	}

	//==============================================================
	public void CARD_BACK_ID_BLR_CLK( int ID )
	{
		// Grays the clicked tile while the network is checked; the kind and ID stored next say
		// what the reward unlocks.
		GL.THEMS_BLK_UI.CARD_BACKS[ ID ].BMG.color = Color.gray;

		GL.AD_WHAT_RVD = "CARD_BACK";
		GL.ID_AD_EL_RVD = ID;

		StartCoroutine( NET_CHK() );
	}

	//==============================================================
	public void CARD_BACK_ID_CLK( int ID )
	{
		GL.THEME_CARD_BACK_ID = ID;

		for ( int i = 1; i <= GL.DC; i++ )
		{
			// Only face-down cards show the back, so only they are reskinned, and face-up cards
			// keep their face sprite.
			if ( GL.DECK[ i ].CBG_STS == 0 )
			{
				GL.DECK[ i ].GO.GetComponent<Image>().sprite = Resources.Load<Sprite>( "GAME/IMG/DECKS/CBG_" + GL.THEME_CARD_BACK_ID );
			}
		}

		GL.THEMS_BLK_UI.U = 1;
	}

	//==============================================================
	public void CARD_FACE_ID_BLR_CLK( int ID )
	{
		GL.THEMS_BLK_UI.CARD_FACES[ ID ].BMG.color = Color.gray;

		GL.AD_WHAT_RVD = "CARD_FACE";
		GL.ID_AD_EL_RVD = ID;

		StartCoroutine( NET_CHK() );
	}

	//==============================================================
	public void CARD_FACE_ID_CLK( int ID )
	{
		GL.THEME_CARD_FACE_ID = ID;

		for ( int i = 1; i <= GL.DC; i++ )
		{
			// Mirror of the back change: only face-up cards take the new face set.
			if ( GL.DECK[ i ].CBG_STS == 1 )
			{
				GL.DECK[ i ].GO.GetComponent<Image>().sprite = Resources.Load<Sprite>( "GAME/IMG/DECKS/" + GL.THEME_CARD_FACE_ID + "/" + GL.DECK[ i ].ID );
			}
		}

		GL.THEMS_BLK_UI.U = 1;
	}

	//==============================================================
	public void BG_ID_BLR_CLK( int ID )
	{
		GL.THEMS_BLK_UI.BGS[ ID ].BMG.color = Color.gray;

		GL.AD_WHAT_RVD = "BG";
		GL.ID_AD_EL_RVD = ID;

		StartCoroutine( NET_CHK() );
	}

	//==============================================================
	public void BG_ID_CLK( int ID )
	{
		GL.THEME_BG_ID = ID;
		GL.BG.GetComponent<Image>().sprite = Resources.Load<Sprite>( "GAME/IMG/" + GL.ORNT + "/BG_" + GL.THEME_BG_ID );

		GL.THEMS_BLK_UI.U = 1;
	}

	//==============================================================
	public void HandleRewardBasedVideoRewarded( object sender, GoogleMobileAds.Api.Reward args )
	{
		// The kind and ID are read when the reward fires, so the last overlaid item clicked before
		// it is the one unlocked. An ID of 0 or below does nothing.
		int ID_TMP = GL.ID_AD_EL_RVD;

		if ( ID_TMP > 0 )
		{
			if( GL.AD_WHAT_RVD == "CARD_BACK" )
			{
				GL.THEMS_BLK_UI.CARD_BACKS[ ID_TMP ].BLR.SetActive( false );

				SV_THEM_EL.SAVE( GL.AD_WHAT_RVD, ID_TMP );
			}
			else if( GL.AD_WHAT_RVD == "CARD_FACE" )
			{
				GL.THEMS_BLK_UI.CARD_FACES[ ID_TMP ].BLR.SetActive( false );

				SV_THEM_EL.SAVE( GL.AD_WHAT_RVD, ID_TMP );
			}
			else if( GL.AD_WHAT_RVD == "BG" )
			{
				GL.THEMS_BLK_UI.BGS[ ID_TMP ].BLR.SetActive( false );

				SV_THEM_EL.SAVE( GL.AD_WHAT_RVD, ID_TMP );
			}			
		}
	}
}
