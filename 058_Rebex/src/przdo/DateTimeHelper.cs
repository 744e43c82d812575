using System;
using System.Globalization;

namespace przdo;

/// <summary>
/// Parses date and time values given either as absolute dates or as relative time expressions.
/// </summary>
public static class DateTimeHelper {
    /// <summary>
    /// Parses a date and time value. Values that are not absolute dates are read as relative time expressions.
    /// </summary>
    /// <param name="value">The text to parse. Cannot be null.</param>
    /// <param name="now">The point in time relative expressions are applied to; the current local time when not specified.</param>
    /// <returns>The parsed date and time, or an error describing why the value could not be parsed.</returns>
    public static Result<DateTime> ParseDateTime(string value, DateTime? now = null) {
        ArgumentNullException.ThrowIfNull(value);

        var text = value.Trim();
        if (text == string.Empty)
            return Result<DateTime>.Error("Date and time value is empty.");

        // Absolute dates in the current culture win over relative expressions; a date without a
        // time zone is taken as local time.
        if (DateTime.TryParse(text, DateTimeFormatInfo.CurrentInfo, DateTimeStyles.AssumeLocal, out var date))
            return Result<DateTime>.Success(date);

        var relative = RelativeTime.Parse(text);
        if (relative.IsError)
            return Result<DateTime>.Error(relative.GetError());

        // The reference time is read only when a relative expression applies, so absolute dates do
        // not depend on the clock.
        return Result<DateTime>.Success(relative.GetValue().ApplyTo(now ?? DateTime.Now));
    }
}
