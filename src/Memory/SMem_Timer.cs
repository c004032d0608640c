using System;
using Core.Global;

namespace Memory
{
	/// <summary>
	/// Countdowns that run in real time, also while the game is closed.
	/// </summary>
	public static class SMem_Timer
	{
		/// <summary>
		/// Saves its end time (UTC) through SCore_BBox as two small ints, since a BBox int must
		/// stay under about 100,000: key_h holds the whole days since 1970, key_ms the seconds
		/// within that day.
		/// </summary>
		public class Timer
		{
			public string key_ms, key_h;

			public Timer(string name)
			{
				key_ms = "TM_" + name + "_ms";
				key_h = "TM_" + name + "_h";
			}

			/// <summary>
			/// Seconds left, never below 0; 0 also when the timer was never set. Setting N starts an
			/// N-second countdown from now, so 0 or -1 ends it.
			/// </summary>
			public int cooldawn
			{
				get
				{
					long end = SCore_BBox.GetInt(key_h) * 86400L + SCore_BBox.GetInt(key_ms);
					long left = end - Now();
					return left > 0 ? (int)left : 0;
				}
				set
				{
					long end = Now() + value;
					SCore_BBox.SetInt(key_h, (int)(end / 86400));
					SCore_BBox.SetInt(key_ms, (int)(end % 86400));
				}
			}

			static long Now()
			{
				return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
			}
		}

		public static Timer timerSyncAuto = new Timer("SYA");
		public static Timer timerSyncLocal = new Timer("SYL");
		public static Timer timerShopRes = new Timer("SHR");
		public static Timer timerPremium = new Timer("PRM");
		public static Timer timerStory = new Timer("STR");
		public static Timer timerChallenge = new Timer("CHL");
		public static Timer timerChallengeCooldawn = new Timer("CHC");
		public static Timer timerQuests = new Timer("QST");
	}
}
