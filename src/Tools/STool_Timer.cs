using Memory;

/// <summary>
/// Time-left texts in the current language.
/// </summary>
public static class STool_Timer
{
	/// <summary>
	/// The two largest units of the time left, e.g. "02 days 05 hours", "05 hours 30 minutes" or
	/// "04 minutes 09 seconds"; isTimeToStr pads each number to two digits.
	/// </summary>
	public static string GetTimerTwoValues(int seconds, bool isTimeToStr)
	{
		if (seconds < 0)
			seconds = 0;
		int days = seconds / 86400;
		int hours = seconds / 3600 % 24;
		int mins = seconds / 60 % 60;
		int secs = seconds % 60;

		if (days > 0)
			return SMem_Player.NumWithText_days(days, isTimeToStr) + " " + SMem_Player.NumWithText_hours(hours, isTimeToStr);
		if (hours > 0)
			return SMem_Player.NumWithText_hours(hours, isTimeToStr) + " " + SMem_Player.NumWithText_mins(mins, isTimeToStr);
		return SMem_Player.NumWithText_mins(mins, isTimeToStr) + " " + SMem_Player.NumWithText_secs(secs, isTimeToStr);
	}
}
