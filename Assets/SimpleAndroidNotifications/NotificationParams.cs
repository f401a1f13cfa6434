/*
 * Holds the settings for one Android notification as plain public fields; Sound, Vibrate and Light
 * start true, and every other field takes its type default.
 */
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public class NotificationParams
    {
        public int Id;
        public TimeSpan Delay;
        public string Title;
        public string Message;
        public string Ticker;
        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
        public string LargeIcon;
        public Boolean Sound = true;
        public Boolean Vibrate = true;
        public Boolean Light = true;
    }
}
