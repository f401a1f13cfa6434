/*
 * Closing the network-error panel sets its state to 2 and flags it for update.
 */
using UnityEngine;

public class NET_ERR_BLK_UI_A : MonoBehaviour
{
    public void CLOSE_BTN_CLK()
{
 CLOSE_BTN_CLK_STC();
}

public static void CLOSE_BTN_CLK_STC()
{
 GL.NET_ERR_BLK_UI.S = 2;
 GL.NET_ERR_BLK_UI.U = 1;
}

}
