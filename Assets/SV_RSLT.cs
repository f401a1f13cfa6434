/*
 * Keeps a top-ten score table per scoring mode in GL.RSLTS[1..10], using slot 11 as scratch space
 * for the new score.
 */
using UnityEngine;
public class SV_RSLT : MonoBehaviour
{	
	public static void SAVE()
	{
		//-
		for(int i = 1; i <= 10; i++)
		{
			if(GL.SCORE_COUNT > GL.RSLTS[i])
			{
				// Only a score that beats some stored entry goes into slot 11; otherwise slot 11
				// keeps its old value.
				GL.RSLTS[11] = GL.SCORE_COUNT;
				break;
			}
		}
		//-
		int V;
		int ID;
		int I1;
		// Descending selection sort over slots 1 to 11: each pass swaps the largest remaining
		// value into slot i, and ties are not swapped. For example, 100,90,…,10 with 95 in slot 11
		// becomes 100,95,90,…,20, and 10 is left in the unsaved slot 11.
		for(int i = 1; i <= 11; i++)
		{
			V = GL.RSLTS[i];
			ID = 0;
			//- ---------------------------------------
			for(int i1 = i; i1 <= 11; i1++)
			{
				if(V < GL.RSLTS[i1])
				{
					V = GL.RSLTS[i1];
					ID = i1;
				}
			}
			//- ---------------------------------------
			if(ID > 0)
			{
				I1 = GL.RSLTS[ID];
				GL.RSLTS[ID] = GL.RSLTS[i];
				GL.RSLTS[i] = I1;
			}
			//- ---------------------------------------
		}
		//-
		if(GL.STNGS_BLK_UI.SCORE_WHAT != string.Empty)
		{
			for(int i1 = 1; i1 <= 10; i1++)
			{
				// Keys include the mode name, such as RSLTS.VEGAS[1], so each mode has its own
				// table; with no mode set, nothing is saved or loaded.
				PlayerPrefs.SetInt("RSLTS." + GL.STNGS_BLK_UI.SCORE_WHAT + "[" + i1 + "]" , GL.RSLTS[i1]);
			}
		}
	}
	//------------------------------------------------------------
	public static void LOAD()
	{
		if(GL.STNGS_BLK_UI.SCORE_WHAT != string.Empty)
		{
			for(int i1 = 1; i1 <= 10; i1++)
			{
				GL.RSLTS[i1] = PlayerPrefs.GetInt("RSLTS." + GL.STNGS_BLK_UI.SCORE_WHAT + "[" + i1 + "]");
			}
		}
	}
	//------------------------------------------------------------
}
