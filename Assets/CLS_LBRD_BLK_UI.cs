/*
 * Binds the panel that lists ten results and refreshes it on request. The constructor finds the
 * panel, its title and ten row texts by hierarchy path, then hides the panel. GameObject.Find only
 * returns active objects, so the panel has to be active in the scene when this runs. UPD works on
 * the shared instance GL.LBRD_BLK_UI and does nothing unless U is 1. It sets the title, shows the
 * panel for S 1 or hides it for S 2, rewrites rows 1 to 10 from GL.RSLTS and clears U.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CLS_LBRD_BLK_UI
{
	public int S;
	public int U;

	public GameObject GO;
	public Text TITLE_TXT;
	
	public Dictionary<int, Text> RSLTS_TXT;
	public Dictionary<int, int> RSLTS;
	
	
	public CLS_LBRD_BLK_UI()
	{
		GO = GameObject.Find("LBRD_BLK_UI");
		TITLE_TXT = GameObject.Find("LBRD_BLK_UI/TITLE_TXT").GetComponent<Text>();
		
		RSLTS_TXT = new Dictionary<int, Text>();
		for (int i = 1; i <= 10; i++)
		{
			RSLTS_TXT[i] = GameObject.Find("LBRD_BLK_UI/RSLT_TXT[" + i + "]").GetComponent<Text>();
		}
		
		GO.SetActive(false);
	}
	
	
	public static void UPD()
	{
		if (GL.LBRD_BLK_UI.U == 1)
		{
			GL.LBRD_BLK_UI.TITLE_TXT.text = GL.LNG.TOP10;

			if (GL.LBRD_BLK_UI.S == 1)
			{
				GL.LBRD_BLK_UI.GO.SetActive(true);
			}
			else if (GL.LBRD_BLK_UI.S == 2)
			{
				GL.LBRD_BLK_UI.GO.SetActive(false);
			}
			
			for (int i = 1; i <= 10; i++)
			{
				GL.LBRD_BLK_UI.RSLTS_TXT[i].text = i + ". " + GL.RSLTS[i];
				// A zero result is shown as a placeholder, so row 3 holding 0 reads "3. ...".
				if (GL.RSLTS[i] == 0)
				{
					GL.LBRD_BLK_UI.RSLTS_TXT[i].text = i + ". ...";
				}
			}
			
			GL.LBRD_BLK_UI.U = 0;
		}
	}



}
