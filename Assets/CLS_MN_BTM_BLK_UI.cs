/*
 * Binds the bottom menu bar under the orientation branch named by GL.ORNT and fills its five
 * button captions from the language table GL.LNG. Every object is resolved from a path built on
 * GL.ORNT, so GL.ORNT must be set before construction, and an instance stays tied to the branch it
 * was built for. UPDATE is static and acts on the shared instance GL.MN_BTM_BLK_UI only when its U
 * is 1. It then rewrites all five captions and clears U, so each request costs a single pass.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLS_MN_BTM_BLK_UI
{
	public int U;

	public GameObject GO;
	
	public GameObject SETTINGS_BTN;
	public Text SETTINGS_TXT;

	public GameObject THEMES_BTN;
	public Text THEMES_TXT;
	
	public GameObject NEWG_BTN;
	public Text NEWG_TXT;
	
	public GameObject HINT_BTN;
	public Text HINT_TXT;
	
	public GameObject UNDO_BTN;
	public Text UNDO_TXT;

	public GameObject BG;
	public GameObject HIDE_BTN;
	
	
	public CLS_MN_BTM_BLK_UI()
	{
		// GameObject.Find returns only active objects, so this branch must be active during
		// construction; unlike the other panels here, it is not hidden afterwards.
		GO = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI");
		
		SETTINGS_BTN = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/STNGS_BTN");
		SETTINGS_TXT = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/STNGS_BTN/Text").GetComponent<Text>();
		THEMES_BTN = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/THEMS_BTN");
		THEMES_TXT = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/THEMS_BTN/Text").GetComponent<Text>();
		NEWG_BTN = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/NEWG_BTN");
		NEWG_TXT = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/NEWG_BTN/Text").GetComponent<Text>();
		HINT_BTN = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/HINT_BTN");
		HINT_TXT = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/HINT_BTN/Text").GetComponent<Text>();
		UNDO_BTN = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/UNDO_BTN");
		UNDO_TXT = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/UNDO_BTN/Text").GetComponent<Text>();

		// BG and HIDE_BTN are only looked up here; UPDATE leaves them untouched.
		BG = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/BG");
		HIDE_BTN = GameObject.Find("ORNT_BLK_UI/" + GL.ORNT + "/MN_BTM_BLK_UI/HIDE_BTN");

	}
	
	
	public static void UPDATE()
	{
		if (GL.MN_BTM_BLK_UI.U == 1)
		{
			GL.MN_BTM_BLK_UI.SETTINGS_TXT.text = GL.LNG.SETTINGS;
			GL.MN_BTM_BLK_UI.THEMES_TXT.text = GL.LNG.THEMES;
			GL.MN_BTM_BLK_UI.NEWG_TXT.text = GL.LNG.NEW_GAME;
			GL.MN_BTM_BLK_UI.HINT_TXT.text = GL.LNG.HINT;
			GL.MN_BTM_BLK_UI.UNDO_TXT.text = GL.LNG.UNDO;
			
			GL.MN_BTM_BLK_UI.U = 0;
		}
	}
	
	



}
