/*
 * Hands out one cached delegate that reads DateTime.UtcNow, so callers can take the clock as a
 * Func<DateTime>.
 */
using System;

namespace Rebex.Net.Tls13.Utils
{
    internal static class DateTimeTools
    {
        public static Func<DateTime> UtcNowFunc()
        {
            return _getUtcDateTimeFunc;
        }

        private static readonly Func<DateTime> _getUtcDateTimeFunc = () => DateTime.UtcNow;
       
    }
}
