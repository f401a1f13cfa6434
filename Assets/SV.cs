/*
 * Saves game state to PlayerPrefs under string keys built from field names and 1-based indices. It
 * works as three SAVE/LOAD pairs: the current deal, the settings, and the theme choices. Each LOAD
 * reads exactly the keys its SAVE writes, so the two must change together. GetInt and GetString
 * return 0 and an empty string for absent keys, so loading before any save gives zeros and empty
 * strings, not an error.
 */
using UnityEngine;
public class SV : MonoBehaviour
{	
	/// <summary>
	/// Card keys run from 1 to the current GL.DC. If GL.DC changes between save and load, missing
	/// keys read as 0 and higher stored keys go unread.
	/// </summary>
	public static void SAVE()
	{
		//-
		PlayerPrefs.SetInt("GAMES_CNT" , GL.GAMES_CNT);
		//-
		for(int i = 1;  i <= GL.DC  ;  i++)
		{
			// Each card writes seven keys, such as DECK[3].DN; SV_DECK_CLR deletes the same set.
			PlayerPrefs.SetInt("DECK[" + i + "].ID" , GL.DECK[i].ID);
			PlayerPrefs.SetString("DECK[" + i + "].DTYPE" , GL.DECK[i].DTYPE);
			PlayerPrefs.SetInt("DECK[" + i + "].DN" , GL.DECK[i].DN);
			PlayerPrefs.SetInt("DECK[" + i + "].DN_N" , GL.DECK[i].DN_N);
			PlayerPrefs.SetInt("DECK[" + i + "].D2_N" , GL.DECK[i].D2_N);
			PlayerPrefs.SetInt("DECK[" + i + "].CBG_STS" , GL.DECK[i].CBG_STS);
			PlayerPrefs.SetInt("DECK[" + i + "].Z" , GL.DECK[i].Z);
		}
		//-
		for(int i = 1; i <= 7; i++)
		{
			// Seven DECK_K slots, each storing a count and the last card's number, colour and id.
			PlayerPrefs.SetInt("DECK_K[" + i + "].COUNT" , GL.DECK_K[i].COUNT);
			PlayerPrefs.SetInt("DECK_K[" + i + "].CARD_LAST_N" , GL.DECK_K[i].CARD_LAST_N);
			PlayerPrefs.SetString("DECK_K[" + i + "].CARD_LAST_COLOR" , GL.DECK_K[i].CARD_LAST_COLOR);
			PlayerPrefs.SetInt("DECK_K[" + i + "].ID_CARD_LAST" , GL.DECK_K[i].ID_CARD_LAST);
		}
		//-
		for(int i = 1;  i <= 4;  i++)
		{
			// Four DECK_A slots, each storing a count and a suit.
			PlayerPrefs.SetInt("DECK_A[" + i + "].COUNT" , GL.DECK_A[i].COUNT);
			PlayerPrefs.SetString("DECK_A[" + i + "].SUIT" , GL.DECK_A[i].SUIT);
		}
		//-
		PlayerPrefs.SetInt("DECK_1_CNT" , GL.DECK_1_CNT);
		//-
		PlayerPrefs.SetInt("DECK_2_CNT" , GL.DECK_2_CNT);
		//-
		PlayerPrefs.SetInt("D2_N_LAST" , GL.D2_N_LAST);
		//-
		PlayerPrefs.SetInt("ID_D2_LAST" , GL.ID_D2_LAST);
		//-
		PlayerPrefs.SetInt("SCORE_COUNT" , GL.SCORE_COUNT);
		//-
		PlayerPrefs.SetInt("MOVES_COUNT" , GL.MOVES_COUNT);
		//-
		PlayerPrefs.SetInt("DECK_MIX_CNT" , GL.DECK_MIX_CNT);
	}
	//------------------------------------------------------------
	public static void LOAD()
	{
		//-
		GL.GAMES_CNT = PlayerPrefs.GetInt("GAMES_CNT");
		// The loaded count is raised in memory only. It reaches storage on the next SAVE, so a
		// load with no save leaves the stored value unchanged.
		GL.GAMES_CNT++;
		//-
		for(int i = 1;  i <= GL.DC  ;  i++)
		{
			// GL.DECK must already hold entries 1..GL.DC; this overwrites their fields in place
			// and creates no cards.
			GL.DECK[i].ID = PlayerPrefs.GetInt("DECK[" + i + "].ID");
			// An absent DTYPE loads as an empty string, which fails every DTYPE == "DECK" test in
			// GAME_A.
			GL.DECK[i].DTYPE = PlayerPrefs.GetString("DECK[" + i + "].DTYPE");
			GL.DECK[i].DN = PlayerPrefs.GetInt("DECK[" + i + "].DN");
			GL.DECK[i].DN_N = PlayerPrefs.GetInt("DECK[" + i + "].DN_N");
			GL.DECK[i].D2_N = PlayerPrefs.GetInt("DECK[" + i + "].D2_N");
			GL.DECK[i].CBG_STS = PlayerPrefs.GetInt("DECK[" + i + "].CBG_STS");
			GL.DECK[i].Z = PlayerPrefs.GetInt("DECK[" + i + "].Z");
		}
		//-
		for(int i = 1;  i <= 7;  i++)
		{
			GL.DECK_K[i].COUNT = PlayerPrefs.GetInt("DECK_K[" + i + "].COUNT");
			GL.DECK_K[i].CARD_LAST_N = PlayerPrefs.GetInt("DECK_K[" + i + "].CARD_LAST_N");
			GL.DECK_K[i].CARD_LAST_COLOR = PlayerPrefs.GetString("DECK_K[" + i + "].CARD_LAST_COLOR");
			GL.DECK_K[i].ID_CARD_LAST = PlayerPrefs.GetInt("DECK_K[" + i + "].ID_CARD_LAST");
		}
		//-
		for(int i = 1;  i <= 4;  i++)
		{
			GL.DECK_A[i].COUNT = PlayerPrefs.GetInt("DECK_A[" + i + "].COUNT");
			GL.DECK_A[i].SUIT = PlayerPrefs.GetString("DECK_A[" + i + "].SUIT");
		}
		//-
		GL.DECK_1_CNT = PlayerPrefs.GetInt("DECK_1_CNT");
		//-
		GL.DECK_2_CNT = PlayerPrefs.GetInt("DECK_2_CNT");
		//-
		GL.D2_N_LAST = PlayerPrefs.GetInt("D2_N_LAST");
		//-
		GL.ID_D2_LAST = PlayerPrefs.GetInt("ID_D2_LAST");
		//-
		GL.SCORE_COUNT = PlayerPrefs.GetInt("SCORE_COUNT");
		//-
		GL.MOVES_COUNT = PlayerPrefs.GetInt("MOVES_COUNT");
		//-
		GL.DECK_MIX_CNT = PlayerPrefs.GetInt("DECK_MIX_CNT");
	}
	//------------------------------------------------------------
	//- ---------------------------------------------------------
	public static void SAVE_STNGS()
	{
		//-
		PlayerPrefs.SetInt("STNGS_BLK_UI.S_DRAW3" , GL.STNGS_BLK_UI.S_DRAW3);
		//-
		PlayerPrefs.SetString("STNGS_BLK_UI.SCORE_WHAT" , GL.STNGS_BLK_UI.SCORE_WHAT_NEW);
		//-
		PlayerPrefs.SetInt("STNGS_BLK_UI.S_TIME_AND_MOVES" , GL.STNGS_BLK_UI.S_TIME_AND_MOVES);
		//-
		PlayerPrefs.SetInt("STNGS_BLK_UI.S_ORIENTATION" , GL.STNGS_BLK_UI.S_ORIENTATION);
		//-
		PlayerPrefs.SetInt("STNGS_BLK_UI.S_AMOVE" , GL.STNGS_BLK_UI.S_AMOVE);
		//-
		PlayerPrefs.SetInt("STNGS_BLK_UI.S_SND" , GL.STNGS_BLK_UI.S_SND);
		//-
		PlayerPrefs.SetInt("STNGS_BLK_UI.S_MSC" , GL.STNGS_BLK_UI.S_MSC);
		//-
		PlayerPrefs.SetString("STNGS_BLK_UI.TRACK_WHAT" , GL.STNGS_BLK_UI.TRACK_WHAT);
		//-
		PlayerPrefs.SetString("LNG.WHAT" , GL.LNG.WHAT);
		//-
		PlayerPrefs.SetInt("STNGS_BLK_UI.S_SV" , 1);
	}
	//------------------------------------------------------------
	public static void LOAD_STNGS()
	{
		//-
		GL.STNGS_BLK_UI.S_DRAW3 = PlayerPrefs.GetInt("STNGS_BLK_UI.S_DRAW3");
		//-
		GL.STNGS_BLK_UI.SCORE_WHAT = PlayerPrefs.GetString("STNGS_BLK_UI.SCORE_WHAT");
		// SAVE_STNGS writes SCORE_WHAT_NEW under the SCORE_WHAT key, so a pending scoring choice
		// becomes the active one on the next load, with both fields equal afterwards.
		GL.STNGS_BLK_UI.SCORE_WHAT_NEW = GL.STNGS_BLK_UI.SCORE_WHAT;
		//-
		GL.STNGS_BLK_UI.S_TIME_AND_MOVES = PlayerPrefs.GetInt("STNGS_BLK_UI.S_TIME_AND_MOVES");
		//-
		GL.STNGS_BLK_UI.S_ORIENTATION = PlayerPrefs.GetInt("STNGS_BLK_UI.S_ORIENTATION");
		//-
		GL.STNGS_BLK_UI.S_AMOVE = PlayerPrefs.GetInt("STNGS_BLK_UI.S_AMOVE");
		//-
		GL.STNGS_BLK_UI.S_SND = PlayerPrefs.GetInt("STNGS_BLK_UI.S_SND");
		//-
		GL.STNGS_BLK_UI.S_MSC = PlayerPrefs.GetInt("STNGS_BLK_UI.S_MSC");
		//-
		GL.STNGS_BLK_UI.TRACK_WHAT = PlayerPrefs.GetString("STNGS_BLK_UI.TRACK_WHAT");
		// An unset track loads as empty, so a default track name is used before GAME_I builds the
		// music path from it.
		if(GL.STNGS_BLK_UI.TRACK_WHAT == string.Empty)
		{
			GL.STNGS_BLK_UI.TRACK_WHAT = "ambient-background-music-2_fyimaSH_";
		}
		
		//-
		GL.LNG.WHAT = PlayerPrefs.GetString("LNG.WHAT");
	}
	//------------------------------------------------------------
	//- ---------------------------------------------------------
	public static void SAVE_THEMS()
	{
		//-
		PlayerPrefs.SetInt("THEME_CARD_BACK_ID" , GL.THEME_CARD_BACK_ID);
		// Alongside the three theme IDs, the left-handed flag is stored with them.
		PlayerPrefs.SetInt("THEME_CARD_FACE_ID" , GL.THEME_CARD_FACE_ID);
		PlayerPrefs.SetInt("THEME_BG_ID" , GL.THEME_BG_ID);
		//-
		PlayerPrefs.SetInt("THEMS_BLK_UI.S_LHANDED" , GL.THEMS_BLK_UI.S_LHANDED);
	}
	//------------------------------------------------------------
	public static void LOAD_THEMS()
	{
		//-
		GL.THEME_CARD_BACK_ID = PlayerPrefs.GetInt("THEME_CARD_BACK_ID");
		// Theme IDs load as 0 when they were never saved.
		GL.THEME_CARD_FACE_ID = PlayerPrefs.GetInt("THEME_CARD_FACE_ID");
		GL.THEME_BG_ID = PlayerPrefs.GetInt("THEME_BG_ID");
		//-
		GL.THEMS_BLK_UI.S_LHANDED = PlayerPrefs.GetInt("THEMS_BLK_UI.S_LHANDED");
	}
	//------------------------------------------------------------
}
