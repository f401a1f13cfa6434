/*
 * Bootstraps the scene and runs the per-frame loop. Start builds the card database, game
 * variables, ads, UI and orientation in that order, then binds three AudioSources and their clips.
 * Update recomputes GL.GAME_TS, and on a new-game request tears down ads and reloads the GAME
 * scene asynchronously. It runs gameplay updates only while GL.GAME_STS > 0, then drives the
 * animations, win block, orientation changes and notification rescheduling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class GAME_I : MonoBehaviour
{
	/// <summary>
	/// ADMOB.INIT reads GL.GAME_TS, the ad IDs and the ad states, so whatever sets those must run
	/// before it.
	/// </summary>
	void Start()
	{
		//-
		DECK_DB_I.MAIN();
		GAME_VARS_I.MAIN();
		ADMOB.INIT();
		UI_I.MAIN();
		ORNT_I.MAIN();
		//---------------------
		GL.DADS = new List<CLS_DECK>();
		GL.DAD_STS = 0;
		GL.SNDS = new Dictionary<int , AudioSource>();
		//-
		for (int i = 1; i <= 3; i++)
		{
			// Expects scene objects named SND[1] to SND[3]; if one is missing, Find returns null
			// and GetComponent throws.
			GL.SNDS[i] = GameObject.Find("SND[" + i + "]").GetComponent<AudioSource>();
		}
		//-
		GL.SNDS[1].clip = Resources.Load("ALL/SND/CARD") as AudioClip;
		// Slot 1 holds the card sound, 2 the music named by TRACK_WHAT, and 3 the win sound.
		// Resources.Load returns null for an unknown path, which leaves that slot without a clip.
		GL.SNDS[2].clip = Resources.Load("ALL/MSC/" + GL.STNGS_BLK_UI.TRACK_WHAT) as AudioClip;
		GL.SNDS[3].clip = Resources.Load("ALL/SND/WIN") as AudioClip;
		//----------------------------------------------
		if(GL.STNGS_BLK_UI.S_MSC == 1)
		{
			//-
			GL.SNDS[2].Play();
		}
	}
	//------------------------------------------------------------
	void Update()
	{
		//-
		GL.GAME_TS = Time.time - GL.GAME_ST;
		//---------------------
		if(GL.S_NEW_GAME == 1)
		{
			//--------------------------------------------------------
			//- ADMOB -
			
			//---------
			if(GL.S_AD_BNR > 0)
			{
				//-
				GL.AD_BNR.Destroy();
				//-
				GL.S_AD_BNR = 0;
				//-
			}
			//---------
			if(GL.S_AD_FUL > 0)
			{
				//-
				GL.AD_FUL.Destroy();
				//-
			}
			//---------
			if(GL.AD_LVL_OK_N != 1)
			{
				//-
				GL.S_AD_FUL = 3;
				//-
			}
			//---------
			if(GL.AD_LVL_OK_N == 2)
			{
				//-
				GL.S_AD_FUL = 3;
				// Any AD_LVL_OK_N other than 1 arms the interstitial (state 3) for the next
				// ADMOB.INIT; a value of 2 is also reset to 0.
				GL.AD_LVL_OK_N = 0;
				//-
			}
			//---------
			
			//- ADMOB -
			
			//----------------
			//--------------------------------------------------------
			GL.S_TTR = -1;
			// S_TTR = -1 stops the tutorial pointer steps in GAME_U, which only act on states 1 to
			// 3.
			GL.TTR_PNTR_1.SetActive(false);
			GL.TTR_PNTR_2.SetActive(false);
			//--------------------------------------------------------
			GL.S_NEW_GAME = 2;
			// S_NEW_GAME moves to 2 so this branch runs once per request, and GAME_STS 0 halts
			// gameplay updates while the scene loads behind the progress block.
			GL.GAME_STS = 0;
			//--
			GL.PRGS_BLK_UI.SetActive(true);
			//--
			StartCoroutine(LOAD_ASYNC_CRTN("GAME"));
			//--------------------------------------------------------
		}
		//---------------------
		if(GL.GAME_STS > 0)
		{
			//-
			GAME_U.UPD();
			//-
			GAME_A.ACTN();
			//-
		}
		//---------------------
		if(GL.S_ACOL == 1)
		{
			//-
			ACOL_ANIM_V.MAIN();
			//-
		}
		//---------------------
		if(GL.S_DECK_ANIM_END == 1)
		{
			//-
			DECK_ANIM_END_V.MAIN();
			//-
		}
		//---------------------
		CLS_WIN_BLK_UI.UPDATE();
		// Runs every frame, whether or not a game is active.
		CLS_WIN_BLK_UI.VIEW();
		//---------------------
		//- ORNT -
		ORNT_CHG_V.EVNT();
		//-
		if((GL.S_ORNT_CHG == 1) && (GL.S_DECK_ANIM_STRT == 0))
		{
			//-
			ORNT_CHG_E.MAIN();
			//-
		}
		//---------------------
		//- ORNT -
		//---------------------
		if(GL.TS_NOTF < GL.GAME_TS)
		{
			//-
			Assets.SimpleAndroidNotifications.NOTF.PUSHS_CLR_STC();
			// Every 600 s of GAME_TS, all scheduled notifications are cancelled before one new one
			// is queued, so this path leaves only one pending.
			Assets.SimpleAndroidNotifications.NOTF.PUSH_ADD_STC();
			//-
			GL.TS_NOTF = GL.GAME_TS + 600;
			//-
		}
		//---------------------
	}
	//------------------------------------------------------------
	public IEnumerator LOAD_ASYNC_CRTN(string LVL)
	{
		//-
		AsyncOperation ASNC = SceneManager.LoadSceneAsync(LVL);
		//-
		while(!ASNC.isDone)
		{
			//-
			yield return ASNC.isDone;
			//-
		}
		//--------------
	}
	//------------------------------------------------------------
}
