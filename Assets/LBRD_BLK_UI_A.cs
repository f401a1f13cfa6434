/*
 * The OK button sets the leaderboard panel state to 2 and flags the panel for update.
 */
using UnityEngine;

public class LBRD_BLK_UI_A : MonoBehaviour
{
public void OK_BTN_CLK()
 {
 OK_BTN_CLK_STC();
 }

 public static void OK_BTN_CLK_STC()
 {
 GL.LBRD_BLK_UI.S = 2;
 GL.LBRD_BLK_UI.U = 1;
 }
}
