/*
 * Starts loading the GAME scene asynchronously as soon as this object starts, yielding each frame
 * until the load reports done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PRELOADER : MonoBehaviour
{
 //START
 void Start()
 {
  StartCoroutine(LOAD_ASYNC_CRTN("GAME"));
 }

 //LOAD_ASYNC
 public IEnumerator LOAD_ASYNC_CRTN(string LVL)
 {
  AsyncOperation ASNC = SceneManager.LoadSceneAsync(LVL);

  while(!ASNC.isDone)
  {
   yield return ASNC.isDone;
  }
 }
}
