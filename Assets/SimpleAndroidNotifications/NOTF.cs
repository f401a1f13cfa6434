/*
 * Wraps the notification plugin. PUSH_ADD_STC schedules one local notification 172800 s (two days)
 * ahead with a localized title and message, and PUSHS_CLR_STC cancels all scheduled ones. The
 * instance methods only forward to the static ones.
 */
using System;
using UnityEngine;
namespace Assets.SimpleAndroidNotifications
{
    public class NOTF : MonoBehaviour
    {
		/// <summary>
		/// Each add uses a random Id in [0, int.MaxValue), so repeated adds create separate
		/// notifications rather than replacing one; GAME_I cancels all of them before each add.
		/// </summary>
		public void PUSH_ADD()
		{
			//-
			PUSH_ADD_STC();
			//--------------------------------
		}
		//- ===============================================================================
		public static void PUSH_ADD_STC()
		{
			//--------------
			var notificationParams = new NotificationParams
			{
				Id = UnityEngine.Random.Range(0, int.MaxValue),
				//-
				Delay = TimeSpan.FromSeconds(172800),
				//-
				Title = GL.LNG.NOTIFICATION ,
				Message = GL.LNG.COME_ON_AND_PLAY + "!" ,
				Ticker = "Ticker",
				//-
				Sound = true,
				Vibrate = true,
				Light = true,
				//-
				SmallIcon = NotificationIcon.Heart,
				SmallIconColor = new Color(0, 0.5f, 0),
				//-
				LargeIcon = "anp_my_ico",
			};
			//--------------
			NotificationManager.SendCustom(notificationParams);
			//--------------
		}
		//- ===============================================================================
		public void PUSHS_CLR()
		{
			//-
			PUSHS_CLR_STC();
			//--------------------------------
		}
		//- ===============================================================================
		public static void PUSHS_CLR_STC()
		{
			//--------------
			NotificationManager.CancelAll();
			//--------------
		}
    }
}
