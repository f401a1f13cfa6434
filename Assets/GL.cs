/*
 * Keeps the game's shared state in static fields, so any script can reach ad objects, orientation
 * objects, deck data, counters, UI blocks and texts through GL without holding a reference. Apart
 * from the ad unit ids and DT, DC and CY, no field is initialised here. The rest keep their type
 * defaults (null, 0, false) until other code assigns them, so the order of that setup matters. The
 * MonoBehaviour itself only adds Awake, which records a build string in PlayerPrefs under
 * "BUILD_VERS", sets a target frame rate of 28 and captures the system language.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class GL : MonoBehaviour
{
 //AD ---------------------------------------------------------------
 public static AdRequest AD_REQ; public static string ID_AD_FUL ="ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
 /// <summary>
 /// Each ad kind pairs its ad object with an int S_ field and a float TS_ field of its own, as the
 /// banner and rewarded video lines below also do.
 /// </summary>
 public static InterstitialAd AD_FUL; public static int S_AD_FUL; public static float TS_AD_FUL;
 public static BannerView AD_BNR; public static string ID_AD_BNR ="ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
 public static int S_AD_BNR; public static float TS_AD_BNR;
 public static RewardBasedVideoAd AD_RVD; public static string ID_AD_RVD="ca-app-pub-XXXXXXXXXXXXXXXX/ZZZZZZZZZZ"; 
 public static int S_AD_RVD; public static float TS_AD_RVD;
 public static string AD_WHAT_RVD;
 public static int ID_AD_EL_RVD;
 public static int AD_LVL_OK_N;

 //NET --------------------------------------------------------------
 public static bool S_NET;

 //NOTF
 public static float TS_NOTF;//TIME STAMP FOR NOTIFICATION

 //CMR ---------------------------------------------------------------
 public static Camera CMR;

 //ORNT ---------------------------------------------------------------
 public static string ORNT;
 public static GameObject ORNT_P;
 public static GameObject ORNT_BG_P;
 public static GameObject ORNT_L;
 public static GameObject ORNT_BG_L;
 public static DeviceOrientation ORNT_WHAT;
 public static int S_ORNT_CHG;
 public static int S_ORNT_WAS;
 public static float TS_ORNT_V;

 //STAR_EF
 public static GameObject STARS_EF;

 //SYS_LNG
 public static SystemLanguage SYS_LNG;

 //GAME_ST
 public static float GAME_ST;
 /// <summary>
 /// GAME_ST and GAME_TS are both floats; nothing here sets them, so both read 0 until assigned.
 /// </summary>
 public static float GAME_TS;

 //SNDS
 public static Dictionary<int, AudioSource> SNDS;

 //S_NEW_GAME
 public static int S_NEW_GAME; 

 //PRGS_BLK_UI
 public static GameObject PRGS_BLK_UI;

 //GAME_STS
 public static int GAME_STS;

 //DAD
 public static GameObject DAD;
 public static string DAD_NAME;
 public static int DAD_STS;
 public static float DAD_Y;
 public static int DAD_N;
 public static int DAD_DN;

 //DADS
 public static List<CLS_DECK> DADS;
 public static int DADS_STS;

 //DAD_DTYPE
 public static string DAD_DTYPE;

 //DAD_HINT
 public static string DAD_HINT_WHAT;
 public static Vector3 DAD_HINT_POS_STRT;
 public static Vector3 DAD_HINT_POS_END;

 //UI,SHDW
 public static GameObject UI;
 public static GameObject SHDW;

 //DECK_BLK_UI,DADS_BLK_UI
 public static GameObject DECK_BLK_UI;
 public static GameObject DADS_BLK_UI;
 
 //DECK_POSES
 public static Dictionary<string, GameObject> DECK_POSES;

 //DECK
 public static float DT = 32f;public static int DC = 52;public static int CY = 50;
 /// <summary>
 /// None of the deck collections is created here; they stay null until other code builds them, and
 /// the four dictionaries are keyed by int.
 /// </summary>
 public static List<int> DECKN_0;
 public static Dictionary<int, CLS_DECK> DECK_DB;
 public static Dictionary<int, CLS_DECK> DECK;
 public static Dictionary<int, CLS_DECK_K> DECK_K;
 public static Dictionary<int, CLS_DECK_A> DECK_A;
 public static int DECK_1_CNT;//DECK_1COUNTER
 public static int DECK_2_CNT;//DECK_2COUNTER
 public static int D2_N_LAST;
 public static int ID_D2_LAST;

 //DECK_H
 public static List<CLS_DECKS_H> DECKS_H;

 //ANIMATE
 public static int S_DECK_ANIM_STRT;
 public static float TS_DECK_ANIM_STRT;
 public static int S_DECK_ANIM_END;
 public static float TS_DECK_ANIM_END;

 //BG
 public static GameObject BG;

 //THEME
 public static int THEME_CARD_BACK_ID;
 public static int THEME_CARD_FACE_ID;
 public static int THEME_BG_ID;

 //AUTO_MOVE
 public static int AUTO_MOVE_STS;
 public static int AUTO_MOVE_DN;
 public static int AUTO_MOVE_N;
 public static string AUTO_MOVE_WHAT;

 //HINT
 public static int S_HINT;
 public static float HINT_SPD;

 //SCORE/MOVES/TIME/DECK_MIX/CARDS_OPEN, их подсчет
 public static int SCORE_COUNT;
 public static int MOVES_COUNT;
 public static int DECK_MIX_CNT;
 public static int CARDS_OPEN_CNT;
 public static int CARDS_OPEN_SCORE_CNT;

 //ACOL
 public static int S_ACOL;
 public static GameObject ACOL_BTN;
 /// <summary>
 /// CLS_LNG.UPDATE writes the collect-pack caption into this Text, so it must be assigned before a
 /// language update runs.
 /// </summary>
 public static Text ACOL_BTN_TXT;
 public static Vector3 ACOL_BTN_POS_P;
 public static Vector3 ACOL_BTN_POS_L;
 public static int S_ACOL_BTN;

 //GAMES_CNT
 public static int GAMES_CNT;

 //RSLTS
 public static Dictionary<int, int> RSLTS; 

 //BLK_UI
 public static GameObject MARKING_BLK_UI;
 /// <summary>
 /// Within this group the UI blocks are held through their own classes rather than as GameObjects,
 /// except MARKING_BLK_UI.
 /// </summary>
 public static CLS_MN_BTM_BLK_UI MN_BTM_BLK_UI;
 public static CLS_WIN_BLK_UI WIN_BLK_UI;
 public static CLS_STNGS_BLK_UI STNGS_BLK_UI;
 public static CLS_THEMS_BLK_UI THEMS_BLK_UI;
 /// <summary>
 /// Counts of card backs, card faces and backgrounds for the theme block, kept as plain ints.
 /// </summary>
 public static int THEMS_CARD_BACKS_CNT;
 public static int THEMS_CARD_FACES_CNT;
 public static int THEMS_BGS_CNT;
 public static CLS_NEWG_BLK_UI NEWG_BLK_UI;
 public static CLS_LBRD_BLK_UI LBRD_BLK_UI;
 public static CLS_NET_ERR_BLK_UI NET_ERR_BLK_UI;

 //LNG
 public static CLS_LNG LNG;

 //STM,TXT
 public static Transform STM_TR;
 public static Text SCORE_TXT;
 public static Text SCORE_N_TXT;
 public static Text TIME_TXT;
 public static Text TIME_N_TXT;
 public static Text MOVES_TXT;
 public static Text MOVES_N_TXT;


 //TTR
 public static GameObject TTR_PNTR_1;
 public static GameObject TTR_PNTR_2;

 //S_TTR,TS_TTR
 public static int S_TTR;//STATUS
 public static float TS_TTR;//TIME_STAMP

 public static Text TEST_UI_TXT;
 
 //AWAKE
 void Awake()
 {
  // Joins three parts with "___" separators; it is saved on every Awake, overwriting the previous
  // value under the same key.
  string BUILD_VERS = "v.1.97.2" + "___" + "02.06.18" + "___" + "R.1.7";
  PlayerPrefs.SetString("BUILD_VERS", BUILD_VERS);

  //FPS_LIMIT
  Application.targetFrameRate = 28;

  // Captured once here; CLS_LNG's constructor reads Application.systemLanguage itself rather than
  // this field.
  SYS_LNG = Application.systemLanguage;
 }
}
