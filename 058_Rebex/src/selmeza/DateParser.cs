/*
 * Turns optional or plain text into a nullable DateTime. Empty input gives null, and text the
 * current culture can parse becomes that time. Any other text goes to cwfrq.xfllb, and the
 * returned offset is added to the current time.
 */
using System;
using System.Globalization;

namespace selmeza
{
    public class DateParser
    {
        public static DateTime? ParseOptional(zawaj<string> value)
        {
            if (!value.vodpd)
            {
                return null;
            }

            return Parse(value.djuwh);
        }

        public static DateTime? Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // AssumeLocal reads text with no zone as local time, which matches the DateTime.Now
            // base used by the fallback below.
            if (DateTime.TryParse(text, DateTimeFormatInfo.CurrentInfo, DateTimeStyles.AssumeLocal, out DateTime parsed))
            {
                return parsed;
            }

            DateTime now = DateTime.Now;
            TimeSpan offset = cwfrq.xfllb(text, now);
            return now.Add(offset);
        }
    }
}
