/*
 * Deletes every PlayerPrefs key that SV.SAVE writes for the current deal, leaving GAMES_CNT,
 * settings, theme and result keys alone. After it runs, SV.LOAD reads zeros and empty strings for
 * the deal.
 */
using UnityEngine;
//+--------------------------------------------------------------------------------
public class SV_DECK_CLR : MonoBehaviour
{	
	/// <summary>
	/// Uses the current GL.DC as the card bound, so keys stored for higher indices by a larger deck
	/// are not deleted.
	/// </summary>
	public static void MAIN()
	{
		//-
		for(int i = 1;  i <= GL.DC  ;  i++)
		{
			PlayerPrefs.DeleteKey("DECK[" + i + "].ID");
			PlayerPrefs.DeleteKey("DECK[" + i + "].DTYPE");
			PlayerPrefs.DeleteKey("DECK[" + i + "].DN");
			PlayerPrefs.DeleteKey("DECK[" + i + "].DN_N");
			PlayerPrefs.DeleteKey("DECK[" + i + "].D2_N");
			PlayerPrefs.DeleteKey("DECK[" + i + "].CBG_STS");
			PlayerPrefs.DeleteKey("DECK[" + i + "].Z");
		}
		//-
		for(int i = 1;  i <= 7;  i++)
		{
			PlayerPrefs.DeleteKey("DECK_K[" + i + "].COUNT");
			PlayerPrefs.DeleteKey("DECK_K[" + i + "].CARD_LAST_N");
			PlayerPrefs.DeleteKey("DECK_K[" + i + "].CARD_LAST_COLOR");
			PlayerPrefs.DeleteKey("DECK_K[" + i + "].ID_CARD_LAST");
		}
		//-
		for(int i = 1;  i <= 4;  i++)
		{
			// Removes the same four-slot and seven-slot key sets that SV.SAVE writes.
			PlayerPrefs.DeleteKey("DECK_A[" + i + "].COUNT");
			PlayerPrefs.DeleteKey("DECK_A[" + i + "].SUIT");
		}
		//-
		PlayerPrefs.DeleteKey("DECK_1_CNT");
		//-
		PlayerPrefs.DeleteKey("DECK_2_CNT");
		//-
		PlayerPrefs.DeleteKey("D2_N_LAST");
		//-
		PlayerPrefs.DeleteKey("ID_D2_LAST");
		//-
		PlayerPrefs.DeleteKey("SCORE_COUNT");
		//-
		PlayerPrefs.DeleteKey("MOVES_COUNT");
		
		//-
		PlayerPrefs.DeleteKey("DECK_MIX_CNT");
	}
	//------------------------------------------------------------
}
//+--------------------------------------------------------------------------------
