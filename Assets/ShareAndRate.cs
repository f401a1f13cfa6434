/*
 * Offers two button actions: sharing a text link through the Android share chooser, and opening a
 * market URL for the app page. Sharing runs as a coroutine that waits for end of frame and builds
 * a text/plain ACTION_SEND intent with subject and body extras. It then wraps the intent in a
 * chooser titled "Share Via" and starts it from Unity's current activity.
 */
using System.Collections;
using UnityEngine;

public class ShareAndRate : MonoBehaviour
{
string subject ="Good Game!";
string body = "https://play.google.com/store/apps/details?id=" + "com.example.solitaire";

 public void OnAndroidTextSharingClick()
 {
  StartCoroutine(ShareAndroidText());
 }

 IEnumerator ShareAndroidText()
 {
  yield return new WaitForEndOfFrame();
  
  // These AndroidJavaClass calls go through JNI and work only in an Android player.
  AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
  AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
  intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
  intentObject.Call<AndroidJavaObject>("setType", "text/plain");
  intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
  intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
  AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
  AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
  AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
  currentActivity.Call("startActivity", jChooser);
 }

 public void OniOSTextSharingClick()
 {
 }

 public void RateUs()
 {
  Application.OpenURL("market://details?id=" + "com.example.solitaire");
 }
}
