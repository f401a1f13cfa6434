// Stand-in for the Android notification plug-in (Assets.SimpleAndroidNotifications), which is not on
// these machines: there is no phone to post to, so a notification is kept pending here and printed.
using System.Collections.Generic;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Heart }

    public static class NotificationManager
    {
        public static List<NotificationParams> PENDING = new List<NotificationParams>();

        public static void SendCustom(NotificationParams notificationParams)
        {
            PENDING.Add(notificationParams);
            System.Console.WriteLine("notification in " + notificationParams.Delay + ": " + notificationParams.Title + " - " + notificationParams.Message);
        }

        public static void CancelAll() { PENDING.Clear(); }
    }
}
