/*
 * Per-frame gameplay update, run only while GL.GAME_STS > 0. It polls ads, refreshes the game UI,
 * runs hint and drag visuals on Android only, checks the auto-collect button and the win, plays
 * the start animation, and steps the tutorial pointers on timers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GAME_U : MonoBehaviour
{
	public static void UPD()
	{
		//-
		if(GL.GAME_STS > 0)
		{
			//-
			ADMOB.TS();
			//-
			GAME_UI_V.MAIN();
			//-
			if(Application.platform == RuntimePlatform.Android)
			{
				//-
				if(GL.S_HINT > 0)
				{
					//-
					HINT_ANIM_V.MAIN();
					//-
				}
				//-
				GAME_UI_DAD_V.MAIN();
				//-
			}
			//-
			ACOL_BTN_V.EVNT();
			//-
			WIN_V.EVNT();
			//-
			if(GL.S_DECK_ANIM_STRT == 1)
			{
				//-
				DECK_ANIM_STRT_V.MAIN();
				//-
			}
			//-
			//-
			if(GL.GAME_TS > GL.TS_TTR)
			{
				//-
				if(GL.S_TTR == 1)
				{
					//-
					GL.S_TTR = GL.S_TTR + 1;
					//-
					GL.TS_TTR = GL.GAME_TS + 2;
					//-
					GL.TTR_PNTR_1.SetActive(false);
					// Tutorial step 1 to 2 hides both pointers for 2 s.
					GL.TTR_PNTR_2.SetActive(false);
					//-
				}
				//-
				else if(GL.S_TTR == 2)
				{
					//-
					GL.S_TTR = GL.S_TTR + 1;
					//-
					GL.TS_TTR = GL.GAME_TS + 5;
					//-
					GL.TTR_PNTR_1.transform.position = GL.TTR_PNTR_1.transform.position + new Vector3(170 , 0 , 0);
					// Step 2 to 3 shifts both pointers 170 world units right and shows them for 5
					// s.
					GL.TTR_PNTR_2.transform.position = GL.TTR_PNTR_2.transform.position + new Vector3(170 , 0 , 0);
					//-
					GL.TTR_PNTR_1.SetActive(true);
					GL.TTR_PNTR_2.SetActive(true);
					//-
				}
				//-
				else if(GL.S_TTR == 3)
				{
					//-
					GL.S_TTR = GL.S_TTR + 1;
					//-
					GL.TTR_PNTR_1.SetActive(false);
					// Step 3 to 4 hides them; no branch handles 4, so the sequence ends there.
					GL.TTR_PNTR_2.SetActive(false);
					//-
				}
				//-
				
			}
			//-
		}
	}
	//------------------------------------------------------------
}
