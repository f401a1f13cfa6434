/*
 * Runs the themes screen: a main panel of captions and two switches, plus three sub-panels listing
 * card backs, card faces and backgrounds. The constructor finds every object by path, places the
 * sub-panels, turns all selection borders off and hides the BLR overlay on the leading items. Two
 * static steps act on the shared instance GL.THEMS_BLK_UI through flags. UPDATE, when U is 1,
 * writes all captions from GL.LNG, calls SV.SAVE_THEMS and sets V. VIEW, when V is 1, applies
 * state S to the panels and shadow, redraws both switches, mirrors the marking layout, rereads the
 * DECK_K and DECK_A positions and highlights the chosen items.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CLS_THEMS_BLK_UI
{
	/// <summary>
	/// U requests a caption refresh and V requests a redraw. S picks the view state: 1 shows the
	/// main panel, 2 shows it after closing all sub-panels, 3 to 5 open one sub-panel, and 0 hides
	/// it.
	/// </summary>
	public int
		S,
		U,
		V;

	public GameObject GO;
	public Text TITLE_TXT;
	public Text LHANDED_TXT;
	public Image SWITCH_LHANDED_IMG;
	/// <summary>
	/// S_LHANDED and S_OHANDED use 1 for on and 0 for off; VIEW leaves the switch sprite unchanged
	/// for any other value.
	/// </summary>
	public int S_LHANDED;
	public Text OHANDED_TXT;
	public Image SWITCH_OHANDED_IMG;
	public int S_OHANDED;
	public Text TITLE_2_TXT;
	public Text CHANGE_CARD_BACKS_TXT;
	public Text CHANGE_CARD_FACE_TXT;
	public Text CHANGE_BACKGROUND_TXT;
	public GameObject THEMS_CARD_BACKS_BLK_UI;
	public Dictionary<int, CLS_THEMS_EL> CARD_BACKS;
	public GameObject THEMS_CARD_FACES_BLK_UI;
	public Dictionary<int, CLS_THEMS_EL> CARD_FACES;
	public GameObject THEMS_BG_BLK_UI;
	public Dictionary<int, CLS_THEMS_EL> BGS;
	public Text RATE_US_BTN_TXT;
	public Text SHARE_BTN_TXT;

	
	public CLS_THEMS_BLK_UI()
	{
		GO = GameObject.Find("THEMS_BLK_UI");
		TITLE_TXT = GameObject.Find("THEMS_BLK_UI/TITLE_TXT").GetComponent<Text>();
		LHANDED_TXT = GameObject.Find("THEMS_BLK_UI/LEFT_HANDED_TXT").GetComponent<Text>();
		SWITCH_LHANDED_IMG = GameObject.Find("THEMS_BLK_UI/LEFT_HANDED_TXT/SWITCH_IMG").GetComponent<Image>();
		S_LHANDED = 0;
		OHANDED_TXT = GameObject.Find("THEMS_BLK_UI/ONE_HANDED_TXT").GetComponent<Text>();
		SWITCH_OHANDED_IMG = GameObject.Find("THEMS_BLK_UI/ONE_HANDED_TXT/SWITCH_IMG").GetComponent<Image>();
		S_OHANDED = 0;
		TITLE_2_TXT = GameObject.Find("THEMS_BLK_UI/TITLE_2_TXT").GetComponent<Text>();
		CHANGE_CARD_BACKS_TXT = GameObject.Find("THEMS_BLK_UI/CHANGE_CARD_BACKS_TXT").GetComponent<Text>();
		CHANGE_CARD_FACE_TXT = GameObject.Find("THEMS_BLK_UI/CHANGE_CARD_FACE_TXT").GetComponent<Text>();
		CHANGE_BACKGROUND_TXT = GameObject.Find("THEMS_BLK_UI/CHANGE_BACKGROUND_TXT").GetComponent<Text>();

		RATE_US_BTN_TXT = GameObject.Find("THEMS_BLK_UI/RATE_US_BTN/Text").GetComponent<Text>();
		SHARE_BTN_TXT = GameObject.Find("THEMS_BLK_UI/SHARE_BTN/Text").GetComponent<Text>();

		THEMS_CARD_BACKS_BLK_UI = GameObject.Find("THEMS_CARD_BACKS_BLK_UI");
		// Each sub-panel starts at local (0, -250, 0); VIEW only toggles sub-panels on and off and
		// never moves them.
		THEMS_CARD_BACKS_BLK_UI.GetComponent<RectTransform>().localPosition = new Vector3(0, -250, 0);
		CARD_BACKS = new Dictionary<int, CLS_THEMS_EL>();
		// Items are keyed 1 to GL.THEMS_CARD_BACKS_CNT to match the EL[i] names. Each path must
		// exist, because GetComponent is called on whatever Find returns.
		for (int i = 1; i <= GL.THEMS_CARD_BACKS_CNT; i++)
		{
			CARD_BACKS[i] = new CLS_THEMS_EL();
			CARD_BACKS[i].GO = GameObject.Find("THEMS_CARD_BACKS_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]");
			CARD_BACKS[i].BRD = GameObject.Find("THEMS_CARD_BACKS_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BRD");
			// Borders start off; VIEW lights only the selected item's border.
			CARD_BACKS[i].BRD.SetActive(false);
			CARD_BACKS[i].BLR = GameObject.Find("THEMS_CARD_BACKS_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR");
			CARD_BACKS[i].BMG = GameObject.Find("THEMS_CARD_BACKS_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR/WATCH_BMG").GetComponent<Image>();
			CARD_BACKS[i].BMG_TXT = GameObject.Find("THEMS_CARD_BACKS_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR/WATCH_BMG/Text").GetComponent<Text>();
		}
		// Items 1 to 9 get their BLR overlay hidden, and higher items keep the state set in the
		// scene. This needs GL.THEMS_CARD_BACKS_CNT to be at least 9, or the lookup throws
		// KeyNotFoundException.
		for (int i = 1; i <= 9; i++)
		{
			CARD_BACKS[i].BLR.SetActive(false);
		}

		THEMS_CARD_FACES_BLK_UI = GameObject.Find("THEMS_CARD_FACES_BLK_UI");
		THEMS_CARD_FACES_BLK_UI.GetComponent<RectTransform>().localPosition = new Vector3(0, -250, 0);
		CARD_FACES = new Dictionary<int, CLS_THEMS_EL>();
		for (int i = 1; i <= GL.THEMS_CARD_FACES_CNT; i++)
		{
			CARD_FACES[i] = new CLS_THEMS_EL();
			CARD_FACES[i].GO = GameObject.Find("THEMS_CARD_FACES_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]");
			CARD_FACES[i].BRD = GameObject.Find("THEMS_CARD_FACES_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BRD");
			CARD_FACES[i].BRD.SetActive(false);
			CARD_FACES[i].BLR = GameObject.Find("THEMS_CARD_FACES_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR");
			CARD_FACES[i].BMG = GameObject.Find("THEMS_CARD_FACES_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR/WATCH_BMG").GetComponent<Image>();
			CARD_FACES[i].BMG_TXT = GameObject.Find("THEMS_CARD_FACES_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR/WATCH_BMG/Text").GetComponent<Text>();
		}
		// Here items 1 to 7 lose the overlay, so GL.THEMS_CARD_FACES_CNT must be at least 7.
		for (int i = 1; i <= 7; i++)
		{
			CARD_FACES[i].BLR.SetActive(false);
		}

		THEMS_BG_BLK_UI = GameObject.Find("THEMS_BG_BLK_UI");
		THEMS_BG_BLK_UI.GetComponent<RectTransform>().localPosition = new Vector3(0, -250, 0);
		BGS = new Dictionary<int, CLS_THEMS_EL>();
		for (int i = 1; i <= GL.THEMS_BGS_CNT; i++)
		{
			BGS[i] = new CLS_THEMS_EL();
			BGS[i].GO = GameObject.Find("THEMS_BG_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]");
			BGS[i].BRD = GameObject.Find("THEMS_BG_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BRD");
			BGS[i].BRD.SetActive(false);
			BGS[i].BLR = GameObject.Find("THEMS_BG_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR");
			BGS[i].BMG = GameObject.Find("THEMS_BG_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR/WATCH_BMG").GetComponent<Image>();
			BGS[i].BMG_TXT = GameObject.Find("THEMS_BG_BLK_UI/BG/SBOX/CTT/ELS/EL[" + i + "]/BLR/WATCH_BMG/Text").GetComponent<Text>();
		}
		// Items 1 to 9 lose the overlay, so GL.THEMS_BGS_CNT must be at least 9.
		for (int i = 1; i <= 9; i++)
		{
			BGS[i].BLR.SetActive(false);
		}
	}
	
	
	
	
	
	public static void UPDATE()
	{
		if (GL.THEMS_BLK_UI.U == 1)
		{
			GL.THEMS_BLK_UI.U = 0;
			
			GL.THEMS_BLK_UI.TITLE_TXT.text = GL.LNG.VISUAL_STYLE;
			GL.THEMS_BLK_UI.LHANDED_TXT.text = GL.LNG.LEFT_HANDED;
			GL.THEMS_BLK_UI.OHANDED_TXT.text = GL.LNG.ONE_HANDED;
			GL.THEMS_BLK_UI.TITLE_2_TXT.text = GL.LNG.PREFERENCES;
			GL.THEMS_BLK_UI.CHANGE_CARD_BACKS_TXT.text = GL.LNG.CHANGE_CARD_BACKS;
			GL.THEMS_BLK_UI.CHANGE_CARD_FACE_TXT.text = GL.LNG.CHANGE_CARD_FACE;
			GL.THEMS_BLK_UI.CHANGE_BACKGROUND_TXT.text = GL.LNG.CHANGE_BACKGROUND;
			
			// Every item the constructor made gets the caption; only the locked ones show it.
			for (int i = 1; i <= GL.THEMS_CARD_BACKS_CNT; i++)
			{
				GL.THEMS_BLK_UI.CARD_BACKS[i].BMG_TXT.text = GL.LNG.WATCH;	
			}
			
			for (int i = 1; i <= GL.THEMS_CARD_FACES_CNT; i++)
			{
				GL.THEMS_BLK_UI.CARD_FACES[i].BMG_TXT.text = GL.LNG.WATCH;	
			}
			
			for (int i = 1; i <= GL.THEMS_BGS_CNT; i++)
			{
				GL.THEMS_BLK_UI.BGS[i].BMG_TXT.text = GL.LNG.WATCH;	
			}
			
			GL.THEMS_BLK_UI.RATE_US_BTN_TXT.text = GL.LNG.RATE_US;
			GL.THEMS_BLK_UI.SHARE_BTN_TXT.text = GL.LNG.SHARE;

			// Setting V makes the next VIEW call redraw, so fresh captions are always followed by
			// a state refresh.
			GL.THEMS_BLK_UI.V = 1;

			SV.SAVE_THEMS();
			
		}
	}





	public static void VIEW()
	{
		if (GL.THEMS_BLK_UI.V == 1)
		{
			if (GL.THEMS_BLK_UI.S == 1)
			{
				GL.THEMS_BLK_UI.GO.SetActive(true);
			}
			else if (GL.THEMS_BLK_UI.S == 2)
			{
				GL.THEMS_BLK_UI.THEMS_CARD_BACKS_BLK_UI.SetActive(false);
				GL.THEMS_BLK_UI.THEMS_CARD_FACES_BLK_UI.SetActive(false);
				GL.THEMS_BLK_UI.THEMS_BG_BLK_UI.SetActive(false);
				
				GL.THEMS_BLK_UI.GO.SetActive(true);

				// When GL.S_TTR is 2, GL.TS_TTR is set two seconds past GL.GAME_TS; a GAME_TS of
				// 10.5 gives 12.5.
				if (GL.S_TTR == 2)
				{
					GL.TS_TTR = GL.GAME_TS + 2.0f;
				}
			}
			else if (GL.THEMS_BLK_UI.S == 3)
			{
				GL.THEMS_BLK_UI.THEMS_CARD_BACKS_BLK_UI.SetActive(true);
			}
			else if (GL.THEMS_BLK_UI.S == 4)
			{
				GL.THEMS_BLK_UI.THEMS_CARD_FACES_BLK_UI.SetActive(true);
			}
			else if (GL.THEMS_BLK_UI.S == 5)
			{
				GL.THEMS_BLK_UI.THEMS_BG_BLK_UI.SetActive(true);
			}
			else if (GL.THEMS_BLK_UI.S == 0)
			{
				GL.THEMS_BLK_UI.GO.SetActive(false);
			}
			
			// States 3 to 5 hide the main panel after opening their sub-panel, so only that
			// sub-panel stays visible.
			if (GL.THEMS_BLK_UI.S >= 3)
			{
				GL.THEMS_BLK_UI.GO.SetActive(false);
			}
			
			// The shadow turns off only when the settings panel is also inactive, so closing this
			// screen over settings keeps the shadow. With a sub-panel open, the main panel is
			// inactive and the shadow follows the settings panel alone.
			if (GL.THEMS_BLK_UI.GO.activeInHierarchy == true)
			{
				GL.SHDW.SetActive(true);
			}
			else if (GL.STNGS_BLK_UI.GO.activeInHierarchy == false)
			{
				GL.SHDW.SetActive(false);
			}
			
			if (GL.THEMS_BLK_UI.S_LHANDED == 1)
			{
				// The sprite is loaded from Resources on every redraw, not cached.
				GL.THEMS_BLK_UI.SWITCH_LHANDED_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_ON");
			}
			else if (GL.THEMS_BLK_UI.S_LHANDED == 0)
			{
				GL.THEMS_BLK_UI.SWITCH_LHANDED_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_OFF");
			}
			
			if (GL.THEMS_BLK_UI.S_OHANDED == 1)
			{
				GL.THEMS_BLK_UI.SWITCH_OHANDED_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_ON");
			}
			else if (GL.THEMS_BLK_UI.S_OHANDED == 0)
			{
				GL.THEMS_BLK_UI.SWITCH_OHANDED_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_OFF");
			}
			
			
			if (GL.THEMS_BLK_UI.S_LHANDED == 1)
			{
				// An x scale of -1 mirrors GL.MARKING_BLK_UI horizontally for the left-handed
				// layout.
				GL.MARKING_BLK_UI.GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);
			}
			else if (GL.THEMS_BLK_UI.S_LHANDED == 0)
			{
				GL.MARKING_BLK_UI.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
			}
			
			
			for (int K = 1; K <= 7; K++)
			{
				// Transform changes apply at once, so positions read after the scale change
				// already reflect the mirrored layout. This needs keys K_1 to K_7 and A_1 to A_4
				// in GL.DECK_POSES.
				GL.DECK_K[K].POS = GL.DECK_POSES["K_" + K].transform.position;
			}

			for (int A = 1; A <= 4; A++)
			{
				GL.DECK_A[A].POS = GL.DECK_POSES["A_" + A].transform.position;
			}
			
			
			for (int i = 1; i <= GL.THEMS_CARD_BACKS_CNT; i++)
			{
				GL.THEMS_BLK_UI.CARD_BACKS[i].BRD.SetActive(false);
			}
			// Every border is cleared before the selected one is lit, so exactly one shows per
			// list. GL.THEME_CARD_BACK_ID must be a key from 1 to the item count.
			GL.THEMS_BLK_UI.CARD_BACKS[GL.THEME_CARD_BACK_ID].BRD.SetActive(true);

			for (int i = 1; i <= GL.THEMS_CARD_FACES_CNT; i++)
			{
				GL.THEMS_BLK_UI.CARD_FACES[i].BRD.SetActive(false);
			}
			GL.THEMS_BLK_UI.CARD_FACES[GL.THEME_CARD_FACE_ID].BRD.SetActive(true);

			for (int i = 1; i <= GL.THEMS_BGS_CNT; i++)
			{
				GL.THEMS_BLK_UI.BGS[i].BRD.SetActive(false);
			}
			GL.THEMS_BLK_UI.BGS[GL.THEME_BG_ID].BRD.SetActive(true);
			
			// V is cleared only after every step succeeds; an exception earlier leaves V at 1.
			GL.THEMS_BLK_UI.V = 0;
		}
	}
}
