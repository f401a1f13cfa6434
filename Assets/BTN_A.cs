/*
 * Button handler that plays the sound at key 1 of GL.SNDS.
 */
using UnityEngine;
using UnityEngine.UI;

public class BTN_A : MonoBehaviour
{
 //CLK_SND
 public void CLK()
 {
  GL.SNDS[1].Play();
 }
}
