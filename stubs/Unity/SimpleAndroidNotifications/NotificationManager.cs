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
			public int id;
			public DateTime due;
			public string title;
			public string message;
		}

		// Pending notifications, in the order sent.
		public static List<Scheduled> scheduled = new List<Scheduled>();
		// How many times CancelAll ran.
		public static int cancelCount;

		static int lastId;

		public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon = NotificationIcon.Bell)
		{
			Scheduled s = new Scheduled { id = ++lastId, due = DateTime.Now + delay, title = title, message = message };
			scheduled.Add(s);
			return s.id;
		}

		public static void CancelAll()
		{
			scheduled.Clear();
			cancelCount++;
		}
	}
}
