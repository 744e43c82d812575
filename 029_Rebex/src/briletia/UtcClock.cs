/*
 * Shares one delegate that reads DateTime.UtcNow every time it is called.
 */
using System;

namespace briletia
{
	internal static class UtcClock
	{
		private static readonly Func<DateTime> UtcNowSource = () => DateTime.UtcNow;

		public static Func<DateTime> GetUtcNowSource()
		{
			return UtcNowSource;
		}
	}
}
