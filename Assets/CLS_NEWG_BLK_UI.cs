/*
 * Drives a dialog with three captioned buttons over the GL.SHDW shadow. The constructor finds the
 * dialog, its captions and the score button, then hides the dialog. UPD acts on GL.NEWG_BLK_UI
 * only when U is 1, and clears U first. S 1 shows the dialog and the shadow and writes the
 * captions. It makes the score button clickable only when GL.STNGS_BLK_UI.SCORE_WHAT is non-empty.
 * S 0 hides both the dialog and the shadow. Any other S leaves them as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLS_NEWG_BLK_UI
{
	public int S;
	public int U;

	public GameObject GO;
	public Text NEWG_TXT;
	public Text RESTART_TXT;
	public Text SCORE_TXT;
	public Button SCORE_BTN;
	
	
	public CLS_NEWG_BLK_UI()
	{
		GO = GameObject.Find("NEWG_BLK_UI");
		NEWG_TXT = GameObject.Find("NEWG_BLK_UI/NEWG_BTN/Text").GetComponent<Text>();
		RESTART_TXT = GameObject.Find("NEWG_BLK_UI/RESTART_BTN/Text").GetComponent<Text>();
		SCORE_TXT = GameObject.Find("NEWG_BLK_UI/SCORE_BTN/Text").GetComponent<Text>();
		// The button is looked up by its bare name rather than under the NEWG_BLK_UI path.
		SCORE_BTN = GameObject.Find("SCORE_BTN").GetComponent<Button>();

		GO.SetActive(false);
	}




	public static void UPD()
	{
		if (GL.NEWG_BLK_UI.U == 1)
		{
			GL.NEWG_BLK_UI.U = 0;

			if (GL.NEWG_BLK_UI.S == 1)
			{
				GL.NEWG_BLK_UI.GO.SetActive(true);
				GL.SHDW.SetActive(true);
				
				GL.NEWG_BLK_UI.NEWG_TXT.text = GL.LNG.NEW_GAME_2;
				GL.NEWG_BLK_UI.RESTART_TXT.text = GL.LNG.RESTART;
				GL.NEWG_BLK_UI.SCORE_TXT.text = GL.LNG.SCORE_2;
				
				// The score option is enabled only when the settings hold a score mode; the shadow
				// stays on behind the dialog either way.
				if (GL.STNGS_BLK_UI.SCORE_WHAT != string.Empty)
				{
					GL.NEWG_BLK_UI.SCORE_BTN.interactable = true;
					GL.SHDW.SetActive(true);
				}
				else
				{
					GL.NEWG_BLK_UI.SCORE_BTN.interactable = false;
					GL.SHDW.SetActive(true);
				}
			}
			else if (GL.NEWG_BLK_UI.S == 0)
			{
				GL.NEWG_BLK_UI.GO.SetActive(false);				
				GL.SHDW.SetActive(false);
			}
		}
	}



}
