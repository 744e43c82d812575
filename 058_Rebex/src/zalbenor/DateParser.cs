/*
 * Turns user text into a DateTime. Standard culture-aware parsing is tried first, and only when it
 * fails is the text handed to tseev.fxoqr, whose result is then applied to a base time.
 */
namespace zalbenor
{
    using System;
    using System.Globalization;
    using System.Runtime.Versioning;

    public static class DateParser
    {
        public static pupio<DateTime> Parse(string value, DateTime? defaultDateTime = null)
        {
            ArgumentNullException.ThrowIfNull(value);

            // Parse string with a date at the start and possibly time information after that.
            value = value.Trim();
            if (value == string.Empty)
                return pupio<DateTime>.fgfdp("Value cannot be empty");

            // AssumeLocal makes a string without zone information count as local time.
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out var parsedDateTime) == true)
                return pupio<DateTime>.atnmt(parsedDateTime);

            var parseNaturalLanguage = tseev.fxoqr(value);
            if (parseNaturalLanguage.pdumd)
                return pupio<DateTime>.fgfdp(parseNaturalLanguage.pruck());

            // The base passed to eehqs is defaultDateTime, or DateTime.Now when that is null.
            return pupio<DateTime>.atnmt(parseNaturalLanguage.jezii().eehqs(defaultDateTime ?? DateTime.Now));
        }
    }
}
