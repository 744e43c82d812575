/*
 * Keeps one delegate, built in the static constructor, that reads DateTime.UtcNow anew each time
 * it is invoked.
 */
using System;

namespace wvwnv
{
    internal static class DateTimeProviders
    {
        public static Func<DateTime> GetUtcNowProvider()
        {
            return utcNowProvider;
        }

        static DateTimeProviders()
        {
            utcNowProvider = () => DateTime.UtcNow;
        }

        private static readonly Func<DateTime> utcNowProvider;
    }
}
