/*
 * Closes the win panel by setting its state to 0 with a refresh flag, and sets GL.S_NEW_GAME to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class WIN_BLK_UI_A : MonoBehaviour
{
	//==============================================================
	//==============================================================
	//==============================================================
	//==============================================================
	public void CLOSE_BTN_CLK()
	{
		GL.WIN_BLK_UI.U = 1;
		GL.WIN_BLK_UI.S = 0;

		GL.S_NEW_GAME = 1;
	}
}
