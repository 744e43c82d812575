/*
 * Turns a space-separated list such as "1M 2d" into one TimeSpan by summing the parsed intervals
 * in order. Each interval is measured from the request time shifted by the running total, so month
 * and year lengths follow the calendar from that point.
 */
using System;
using System.Linq;


namespace SftpServer.Utilities
{
    public class TimeIntervalCalculator
    {
        public static TimeSpan GetDelta(string intervals, DateTime requestTime)
        {
            var message = "Couldn't understand interval's content: " + intervals + ". Use e.g. 1d or 12h.";

            // Empty or all-space input yields no tokens, so the seed TimeSpan.Zero is returned.
            return intervals
                .Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Aggregate(default(TimeSpan), (total, interval) => AddInterval(interval, total, requestTime.Add(total), message));
        }

        private static TimeSpan AddInterval(string interval, TimeSpan total, DateTime requestTime, string message)
        {
            try
            {
                var parser = new TimeIntervalParser(interval);
                var delta = parser.GetDeltaFromRequestTime(requestTime);

                return total.Add(delta);
            }
            catch (ArgumentException ex)
            {
                // Rewraps the parser's error with a message quoting the whole input, keeping the
                // original as the inner exception.
                throw new ArgumentException(message, ex);
            }
        }
    }
}
