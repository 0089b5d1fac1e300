using System;

namespace Cynevio.Utils
{
	/// <summary>
	/// The web service sends times as Unix seconds.
	/// </summary>
	public static class UnixTime
	{
		public static DateTime FromUnixTimeToLocal(this long unixTime)
		{
			return DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime;
		}

		public static long FromLocalToUnixTime(this DateTime localTime)
		{
			return new DateTimeOffset(localTime).ToUnixTimeSeconds();
		}
	}
}
