/*
 * Keeps a static list of tagged, delayed notifications, saves each one in PlayerPrefs, and
 * reschedules the whole set through the Android notification manager whenever one changes.
 * InitNotification loads the saved tags once, then adds, updates or drops one entry.
 * ReinitNotifications then cancels everything scheduled, drops entries whose time has passed,
 * resends the rest and rewrites the tag list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace FENNOVO
{
	public class FENNOVO_NotificationManager : MonoBehaviour
	{
		/// <summary>
		/// Each entry's keys are the prefix, then the tag, then one suffix; the prefix followed by
		/// "_tags" holds the '|'-joined tag list.
		/// </summary>
		private const string str_prefix = "Notification_";
		private const string str_posfix_t = "_text";
		private const string str_posfix_d = "_days";
		private const string str_posfix_s = "_secs";
		private const string str_posfix_tag = "_tags";

		public class Notification
		{
			public string text;
			public DateTime time;
			public string tag;
			/// <summary>
			/// Loads the text and time saved under this tag; with nothing saved, text is empty and
			/// time is the default DateTime.
			/// </summary>
			public Notification (string ntag)
			{
				tag = ntag;

				text = PlayerPrefs.GetString (str_prefix + tag + str_posfix_t, string.Empty);
				time = FENNOVO_NotificationManager.TimeFromInt (PlayerPrefs.GetInt (str_prefix + tag + str_posfix_d, 0), PlayerPrefs.GetInt (str_prefix + tag + str_posfix_s, 0));
			}

			public void Save ()
			{
				PlayerPrefs.SetString (str_prefix + tag + str_posfix_t, text);
				// Days are truncated to whole days, and the next line stores the time of day
				// separately, so milliseconds are lost on save.
				PlayerPrefs.SetInt (str_prefix + tag + str_posfix_d, (int)time.Subtract (NullDate).TotalDays);
				PlayerPrefs.SetInt (str_prefix + tag + str_posfix_s, GetSecondsWithoutDays (time));

			}
		}

		static List<Notification> nlist = new List<Notification>();
		static bool isAwaked = false;

		static DateTime NullDate
		{
			get
			{
				return new DateTime ();//0
			}
		}

		static DateTime TimeFromInt (int days, int secs)
		{
			var rez = new DateTime ();
			rez = rez.AddDays (days);
			rez = rez.AddSeconds (secs);
			return rez;
		}
		/// <summary>
		/// Counts seconds since midnight, ignoring the date: 14:05:30 gives 30 + 5*60 + 14*3600 =
		/// 50730.
		/// </summary>
		static int GetSecondsWithoutDays (DateTime dt)
		{
			int rez = dt.Second;
			rez += dt.Minute * 60;
			rez += dt.Hour * 60 * 60;
			return rez;
		}
		public static void InitNotification (string tag, int secondsDelay, string txt)
		{
			AwakeLoading ();


			// A zero or negative delay removes the tag instead of scheduling it.
			if (secondsDelay <= 0) {
				CancelNotification(tag);
			}else{
				Notification need = null;
				var create_new = false;
				foreach (var v in nlist) {
					if (string.Compare(v.tag, tag) == 0)
					{
						need = v;
						break;
					}
				}
				if (need == null)
				{
					need = new Notification(tag);
					create_new = true;
				}
				need.time = DateTime.Now.AddSeconds(secondsDelay);
				need.text = txt;
				need.Save();
				if (create_new)
					nlist.Add(need);

			}
			ReinitNotifications ();
		}

		public static void DebugList(){
			AwakeLoading ();
			ReinitNotifications ();
			var sb = string.Empty;
			foreach (var v in nlist) {
				if (!string.IsNullOrEmpty(sb))sb += "\n";
				sb +=  v.tag + "__" + v.text + "__" + (int)v.time.Subtract(DateTime.Now).TotalSeconds;
			}

			Debug.LogError (sb);
		}

		/// <summary>
		/// Runs once per static lifetime; a tag containing '|' comes back as two tags after reload.
		/// </summary>
		static void AwakeLoading(){
			if (isAwaked)
				return;
			isAwaked = true;
			var mtag = PlayerPrefs.GetString (str_prefix + str_posfix_tag , null);
			if (!string.IsNullOrEmpty (mtag)) {
				var tag = mtag.Split('|');
				foreach (var v in tag) {
					nlist.Add (new Notification (v));
				}
			}
		}
		static void ReinitNotifications(){

			Assets.SimpleAndroidNotifications.NotificationManager.CancelAll ();

			// With no entries, the tag list is still rewritten, as an empty string.
			if (nlist.Count <= 0){SaveTags ();return;}
			// Walking backward lets RemoveAt drop expired entries without skipping the next one.
			for (int i = nlist.Count - 1; i >= 0; --i) {
				var dif = nlist[i].time.Subtract(DateTime.Now);
				var dif_sec = (int)dif.TotalSeconds;
				if (dif_sec <= 0)
				{
					nlist.RemoveAt(i);
					continue ;
				}

				Assets.SimpleAndroidNotifications.NotificationManager.SendWithAppIcon(dif, FENNOVO_Localization.GetText("notification_title"), nlist[i].text, Color.black,
				                                                                      Assets.SimpleAndroidNotifications.NotificationIcon.Bell);


			}

			SaveTags ();
		}


		/// <summary>
		/// Only drops the first matching entry from the list; scheduling changes when
		/// ReinitNotifications next runs.
		/// </summary>
		public static void CancelNotification(string tag){
			foreach (var v in nlist) {
				if (string.Compare(v.tag, tag) == 0)
				{
					nlist.Remove(v);
					break;
				}
			}
		}

		static void SaveTags(){
			var sb = string.Empty;
			foreach (var v in nlist) {
				if (!string.IsNullOrEmpty(sb))sb += "|";
				sb += v.tag;
			}
			PlayerPrefs.SetString(str_prefix + str_posfix_tag, sb);
		}


	}
}
