/*
 * Shares one delegate returning DateTime.UtcNow for callers needing the current UTC time.
 */
using System;

namespace aymjo
{
	internal static class yxbot
	{
		private static readonly Func<DateTime> utcNowProvider = () => DateTime.UtcNow;

		public static Func<DateTime> GetUtcNowProvider()
		{
			return yxbot.utcNowProvider;
		}
	}
}
