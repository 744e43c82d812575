/*
 * Parses one interval token, made of decimal digits followed by a single unit letter, and converts
 * it to a TimeSpan. Days, hours and minutes have fixed lengths. Months and years are the calendar
 * distance from a given request time, so "1M" can differ depending on the start.
 */
using System;
using System.Collections.Generic;


namespace SftpServer.Utilities
{
    internal class TimeIntervalParser
    {
        /// <summary>
        /// Case matters here: m means minutes and M means months. The anchors reject any extra
        /// characters, such as "1d2".
        /// </summary>
        private const string RegexPattern = @"^(?<count>\d+)(?<identifier>[dhmMy])$";

        private const string CountGroupName = "count";
        private const string IdentifierGroupName = "identifier";

        private readonly string _parsedIdentifier;
        private readonly int _parsedCount;

        private static readonly Dictionary<string, Func<int, DateTime, TimeSpan>> AggregationVerbsToDeltaMap = new()
        {
            { "d", (count, requestTime) => new TimeSpan(count, 0, 0, 0) },
            { "h", (count, requestTime) => new TimeSpan(0, count, 0, 0) },
            { "m", (count, requestTime) => new TimeSpan(0, 0, count, 0) },
            { "M", (count, requestTime) => requestTime.AddMonths(count) - requestTime },
            { "y", (count, requestTime) => requestTime.AddYears(count) - requestTime }
        };

        public TimeIntervalParser(string singleInterval)
        {
            var match = System.Text.RegularExpressions.Regex.Match(singleInterval, RegexPattern);

            if (!match.Success)
            {
                throw new ArgumentException("Couldn't understand interval's content: " + singleInterval + ". Defaulting to 1 day", "timeString");
            }

            // int.Parse throws OverflowException for counts beyond int range. That is not an
            // ArgumentException, so the calculator does not rewrap it.
            _parsedCount = int.Parse(match.Groups[CountGroupName].Value);
            _parsedIdentifier = match.Groups[IdentifierGroupName].Value;
        }

        /// <summary>
        /// The regex allows only the map's five keys as identifiers, so this lookup always finds an
        /// entry.
        /// </summary>
        public TimeSpan GetDeltaFromRequestTime(DateTime requestTime) => AggregationVerbsToDeltaMap[_parsedIdentifier].Invoke(_parsedCount, requestTime);
    }
}
