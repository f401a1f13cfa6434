/*
 * Binds the NET_ERR_BLK_UI panel and hides it after finding it and its title. UPD acts on
 * GL.NET_ERR_BLK_UI only while U is 1. It sets the title from GL.LNG, shows the panel for S 1 or
 * hides it for S 2, then clears U.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLS_NET_ERR_BLK_UI
{
	public int S;
	public int U;

	public GameObject GO;
	public Text TITLE_TXT;
	
	
	public CLS_NET_ERR_BLK_UI()
	{
		GO = GameObject.Find("NET_ERR_BLK_UI");
		TITLE_TXT = GameObject.Find("NET_ERR_BLK_UI/TITLE_TXT").GetComponent<Text>();

		GO.SetActive(false);
	}




	public static void UPD()
	{
		if (GL.NET_ERR_BLK_UI.U == 1)
		{
			GL.NET_ERR_BLK_UI.TITLE_TXT.text = GL.LNG.NET_ERR;

			if (GL.NET_ERR_BLK_UI.S == 1)
			{
				GL.NET_ERR_BLK_UI.GO.SetActive(true);
			}
			else if (GL.NET_ERR_BLK_UI.S == 2)
			{
				GL.NET_ERR_BLK_UI.GO.SetActive(false);
			}
			
			GL.NET_ERR_BLK_UI.U = 0;
		}
	}



}
