/*
 * Creates the banner, interstitial and rewarded-video ad objects that share one request, then
 * moves each through a small state number kept in GL. INIT loads ads and sets their due times, and
 * TS, polled each frame, shows an ad once its state is armed and GL.GAME_TS has reached its due
 * time.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class ADMOB : MonoBehaviour
{
	public static void INIT()
	{
		//-
		GL.AD_REQ = new AdRequest.Builder().Build();
		//----------------------------------------------------
		//- BNR -
		GL.AD_BNR = new BannerView(GL.ID_AD_BNR , AdSize.SmartBanner , AdPosition.Bottom);
		//-
		if(GL.S_AD_BNR == 0)
		{
			// Banner state 0 means no load has been requested yet; 1 means loaded and waiting for
			// its show time, and TS moves it to 2.
			GL.AD_BNR.LoadAd(GL.AD_REQ);
			GL.S_AD_BNR = 1;
		}
		//- FUL -
		GL.AD_FUL = new InterstitialAd(GL.ID_AD_FUL);
		//-
		if(GL.S_AD_FUL == 3)
		{
			// Only interstitial state 3, which the new-game branch in GAME_I sets, starts a load
			// here, so any other state skips loading on this pass.
			GL.AD_FUL.LoadAd(GL.AD_REQ);
			GL.S_AD_FUL = 1;
		}
		//- RVD -
		GL.AD_RVD = RewardBasedVideoAd.Instance;
		//----------------------------------------------------
		GL.TS_AD_FUL = GL.GAME_TS + 1f;
		// Due times are relative to GAME_TS at the moment of the call: the interstitial after 1 s
		// and the banner after 5 s.
		GL.TS_AD_BNR = GL.GAME_TS + 5f;
	}
	//------------------------------------------------------------
	public static void TS()
	{
		//-
		if((GL.S_AD_BNR == 1) && (GL.GAME_TS >= GL.TS_AD_BNR))
		{
			//-
			GL.AD_BNR.Show();
			//-
			GL.S_AD_BNR = 2;
			//-
		}
		//---------------------------
		//- FUL -
		if((GL.S_AD_FUL == 1) && (GL.GAME_TS >= GL.TS_AD_FUL))
		{
			//-
			if(GL.AD_FUL.IsLoaded())
			{
				//-
				GL.AD_FUL.Show();
				//-
				GL.S_AD_FUL = 2;
				//-
			}
		}
		//-----------------------------------------
		//- RVD -
		if((GL.S_AD_RVD == 1) && (GL.GAME_TS >= GL.TS_AD_RVD))
		{
			//-
			if(GL.AD_RVD.IsLoaded())
			{
				//-
				GL.AD_RVD.Show();
				//-
				GL.S_AD_RVD = 2;
				//-
			}
		}
		//-----------------------------------------
	}
	//------------------------------------------------------------
}
