using System;
using System.Reflection;
using Assets.SimpleAndroidNotifications;
using Core.Global;
using FENNOVO;
using Memory;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SettingsTests
	{
		const string settings = "UI Root/Camera/Scenes/MainMenu/panelSettings/";

		[Fact]
		public void VolumesKeptAcrossReload()
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".prefs");
			try
			{
				Play.Start(Play.Player, file);
				Play.Do("key Escape", "wait 1", "send " + settings + "slideBg set_value 0.3", "send " + settings + "slideFx set_value 0.5");
				// The music follows at once: (track 1 × fade 1 × 0.3)².
				Assert.Equal(0.09f, GCore_Audio.sndAudioMain.volume, 3);
				EngineHost.ReloadPrefs();
				Assert.Equal(0.3f, PlayerPrefs.GetFloat("GCore_Audio_volumeBg", 0.8f));
				Assert.Equal(0.5f, PlayerPrefs.GetFloat("GCore_Audio_volumeEffects", 0.8f));
			}
			finally
			{
				GCore_Audio.volumeBg = GCore_Audio.volumeEffects = 0.8f;
				EngineHost.prefsPath = null;
				EngineHost.ReloadPrefs();
				System.IO.File.Delete(file);
			}
		}

		// The reminder comes after the longest mode timer, moved into 13:00-21:00: after 21 it goes on 16 h, before 13 to
		// the same minute past 13.
		[Theory]
		[InlineData(23, 30, 1, 15, 30)]
		[InlineData(9, 40, 0, 13, 40)]
		[InlineData(15, 0, 0, 15, 0)]
		public void ReminderMovedIntoAfternoon(int hour, int min, int days, int dueHour, int dueMin)
		{
			DateTime at = DateTime.Today.AddDays(1).AddHours(hour).AddMinutes(min);
			Play.Start(() => { Play.Player(); SMem_Timer.timerStory.cooldawn = (int)(at - DateTime.Now).TotalSeconds; });
			string text = FENNOVO_Localization.GetText("notification_message");
			NotificationManager.Scheduled n = NotificationManager.scheduled.Find(s => s.message == text);
			Assert.Equal(at.Date.AddDays(days).AddHours(dueHour).AddMinutes(dueMin), n.due, TimeSpan.FromMinutes(1));
			Assert.Equal(text, PlayerPrefs.GetString("Notification_main_text"));
		}

		// After a restart the saved tags bring back a notification whose tag holds "_", and not one cancelled last.
		[Fact]
		public void NotificationsAfterRestartAsSaved()
		{
			Play.Start(Play.Player);
			FENNOVO_NotificationManager.InitNotification("day_bonus", 600, "Bonus");
			Restart();
			Assert.Contains(NotificationManager.scheduled, s => s.message == "Bonus");
			FENNOVO_NotificationManager.InitNotification("main", 0, "");
			FENNOVO_NotificationManager.InitNotification("day_bonus", 0, "");
			Restart();
			Assert.Empty(NotificationManager.scheduled);
		}

		/// <summary>As a new process: the manager's statics start empty, then it loads the saved tags and schedules them.</summary>
		static void Restart()
		{
			Type t = typeof(FENNOVO_NotificationManager);
			t.GetField("isAwaked", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			((System.Collections.IList)t.GetField("nlist", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
			FENNOVO_NotificationManager.DebugList();
		}
	}
}
