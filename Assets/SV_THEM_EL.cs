/*
 * Stores a flag of 1 for each marked theme item (card back, card face or background). On load, it
 * deactivates the BLR object of each flagged item in the themes panel.
 */
using UnityEngine;
public class SV_THEM_EL : MonoBehaviour
{	
	/// <summary>
	/// An ID of 0 or less, or an unknown WHAT, writes nothing, and no path here clears a flag.
	/// </summary>
	public static void SAVE(string WHAT , int ID)
	{
		//-
		if(ID > 0)
		{
			//-
			if(WHAT == "CARD_BACK")
			{
				PlayerPrefs.SetInt("THEMS_CARD_BACKS[" + ID + "]" , 1);
			}
			else if(WHAT == "CARD_FACE")
			{
				PlayerPrefs.SetInt("THEMS_CARD_FACES[" + ID + "]" , 1);
			}
			else if(WHAT == "BG")
			{
				PlayerPrefs.SetInt("THEMS_BGS[" + ID + "]" , 1);
			}
			//-
		}
		//---------------
		//---------------
	}
	//------------------------------------------------------------
	public static void LOAD()
	{
		//-
		int I1;
		//-
		for(int i = 1;  i <= GL.THEMS_CARD_BACKS_CNT;  i++)
		{
			//-
			I1 = PlayerPrefs.GetInt("THEMS_CARD_BACKS[" + i + "]");
			// Absent keys read 0, so items that were never saved keep their BLR active.
			if(I1 > 0)
			{
				//-
				GL.THEMS_BLK_UI.CARD_BACKS[i].BLR.SetActive(false);
				//-
			}
			//-
		}
		//-
		for(int i = 1;  i <= GL.THEMS_CARD_FACES_CNT;  i++)
		{
			//-
			I1 = PlayerPrefs.GetInt("THEMS_CARD_FACES[" + i + "]");
			if(I1 > 0)
			{
				//-
				GL.THEMS_BLK_UI.CARD_FACES[i].BLR.SetActive(false);
				//-
			}
			//-
		}
		//-
		for(int i = 1;  i <= GL.THEMS_BGS_CNT;  i++)
		{
			//-
			I1 = PlayerPrefs.GetInt("THEMS_BGS[" + i + "]");
			if(I1 > 0)
			{
				//-
				GL.THEMS_BLK_UI.BGS[i].BLR.SetActive(false);
				//-
			}
			//-
		}
	}
	//------------------------------------------------------------
}
