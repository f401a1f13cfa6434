/*
 * Handles in-game input. Escape closes the innermost open panel, or quits the app when none is
 * open. A click plays the card sound when sound is on. The mix button moves every DECK card in
 * pile 2 back to pile 1 and reorders it at random, which VEGAS scoring allows only three times.
 * The auto-collect button starts the collect routines.
 */
using UnityEngine;
public class GAME_A : MonoBehaviour
{
	/// <summary>
	/// Polled from GAME_I.Update only while GL.GAME_STS &gt; 0, so this Escape check is skipped
	/// before a game has started.
	/// </summary>
	public static void ACTN()
	{
		//-
		if(Input.GetKeyDown(KeyCode.Escape)) {ESC();}
	}
	//------------------------------------------------------------
	public void BTN_CLK()
	{
		//- -----------------------
		if(GL.STNGS_BLK_UI.S_SND == 1)
		{
			//-
			GL.SNDS[1].Play();
		}
		//- -----------------------
	}
	//------------------------------------------------------------
	public static void ESC()
	{
		//-
		if
		(
			GL.THEMS_BLK_UI.THEMS_CARD_BACKS_BLK_UI.activeInHierarchy ||
			GL.THEMS_BLK_UI.THEMS_CARD_FACES_BLK_UI.activeInHierarchy ||
			GL.THEMS_BLK_UI.THEMS_BG_BLK_UI.activeInHierarchy
		)
		{
			//-
			THEMS_BLK_UI_A.OK_BTN_CLK_STC();
			//-
		}
		//------------------------------------------------------------------------------
		else if
		(
			GL.STNGS_BLK_UI.GO.activeInHierarchy ||
			GL.THEMS_BLK_UI.GO.activeInHierarchy ||
			GL.NEWG_BLK_UI.GO.activeInHierarchy
		)
		{
			//-
			STNGS_BLK_UI_A.CLOSE_BTN_CLK_STC();
			// Every close handler runs, not only the one for the visible panel, so each must cope
			// with being called while its panel is hidden.
			THEMS_BLK_UI_A.CLOSE_BTN_CLK_STC();
			NEWG_BLK_UI_A.CLOSE_BTN_CLK_STC();
			//-
		}
		//------------------------------------------------------------------------------
		else if
		(
			GL.LBRD_BLK_UI.GO.activeInHierarchy
		)
		{
			//-
			LBRD_BLK_UI_A.OK_BTN_CLK_STC();
			//-
		}
		//------------------------------------------------------------------------------
		else
		{
			//-
			Application.Quit();
			//-
		}
	}
	//------------------------------------------------------------
	public void MIX_BTN_CLK()
	{
		//-
		if(GL.GAME_STS > 0)
		{
			//--------------------------------------------------------
			//- VEGAS -
			if(
				(GL.STNGS_BLK_UI.SCORE_WHAT != "VEGAS")
				||
				(GL.DECK_MIX_CNT < 3)
			)
			{
				//-
				for(int i = 1;  i <= GL.DC;  i++)
				{
					//-
					if((GL.DECK[i].DTYPE == "DECK") && (GL.DECK[i].DN == 2))
					{
						//-
						GL.DECK[i].DN = 1;
						// Each card sent back to pile 1 also has CBG_STS cleared and U set to 1.
						GL.DECK[i].CBG_STS = 0;
						GL.DECK[i].U = 1;
						//-
						GL.DECK_1_CNT++;
						// The two pile counters move together, so their sum stays the same across
						// the mix.
						GL.DECK_2_CNT--;
						//-
					}
					//- ------------------------------
				}
				//- ------------------------------
				int ID;
				// Makes 300 random draws over 1..GL.DC, since Random.Range excludes its upper
				// bound. A draw acts only when it lands on a DECK card now in pile 1, which goes
				// to DECK.CARD_UP. With DC = 52 and 24 such cards, about 24 in 52 draws act, and a
				// card can be picked more than once.
				for(int i1 = 1;  i1 <= 300;  i1++)
				{
					//-
					ID = UnityEngine.Random.Range(1 , GL.DC + 1);
					//-
					for(int i = 1;  i <= GL.DC;  i++)
					{
						//-
						if((GL.DECK[i].DTYPE == "DECK") && (GL.DECK[i].DN == 1) && (i == ID))
						{
							//-
							DECK.CARD_UP(i);
							//-
							break;
							//-
						}
						//- ------------------------------
					}
					//- ------------------------------
				}
				//- ------------------------------
				for(int i = 1;  i <= GL.DC;  i++)
				{
					//-
					if((GL.DECK[i].DTYPE == "DECK") && (GL.DECK[i].DN == 2) && (GL.DECK[i].D2_N > 0))
					{
						//-
						GL.DECK[i].D2_N = 0;
						// Any DECK card still in pile 2 with a non-zero D2_N loses both
						// numberings, and D2_N_LAST below restarts at 0.
						GL.DECK[i].DN_N = 0;
						//-
					}
					//- ------------------------------
				}
				//- ------------------------------
				GL.D2_N_LAST = 0;
				//- ------------------------------
				//- ------------------------------
				if(GL.STNGS_BLK_UI.SCORE_WHAT == "CLASSIC")
				{
					//-
					GL.SCORE_COUNT -= 20;
					//- -------------------------
					if(GL.SCORE_COUNT < 0)
					{
						// CLASSIC scoring charges 20 points per mix, floored at 0, so a score of
						// 15 becomes 0, not -5.
						GL.SCORE_COUNT = 0;
					}
					//- ------------------------------
					//- ------------------------------
				}
				//--------------
				GL.DECK_MIX_CNT++;
				//--------------
				HSTR.SAVE();
				//-
			}
			//--------------------------------------------------------
		}
	}
	//------------------------------------------------------------
	public void ACOL_BTN_CLK()
	{
		//-
		if((GL.GAME_STS > 0) && (GL.S_ACOL == 0))
		{
			//-
			ACOL_BTN_E.MAIN();
			// Runs only while GL.S_ACOL is 0; GAME_I animates auto-collect while it is 1.
			// ACOL_BTN_E runs before ACOL_E, and the button state then becomes 2.
			ACOL_E.MAIN();
			//-
			GL.S_ACOL_BTN = 2;
			//-
		}
		//---------------
	}
	//------------------------------------------------------------
}
