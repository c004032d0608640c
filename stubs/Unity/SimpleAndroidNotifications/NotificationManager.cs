// Stand-in for the Simple Android Notifications asset's NotificationManager: records what is scheduled and
// cancelled instead of posting device notifications, so the host can print it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public static class NotificationManager
	{
		public class Scheduled
		{
			public DateTime due;
			public string title;
			public string message;
		}

		// Pending notifications, in the order sent.
		public static List<Scheduled> scheduled = new List<Scheduled>();
		static int lastId;

		public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon = NotificationIcon.Bell)
		{
			scheduled.Add(new Scheduled { due = DateTime.Now + delay, title = title, message = message });
			return ++lastId;
		}

		public static void CancelAll()
		{
			scheduled.Clear();
		}
	}
}
