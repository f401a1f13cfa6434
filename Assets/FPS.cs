/*
 * Shows a smoothed frames-per-second figure, rounded up, in FPS_TXT every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPS : MonoBehaviour
{
 public Text FPS_TXT;
 public float DT;
 private float FPS_N;

 void Update ()
 {
  DT += ( Time.deltaTime - DT ) * 0.1F;
  FPS_N = 1F / DT;
  FPS_TXT.text = Mathf.Ceil(FPS_N).ToString();
 }
}
