/*
 * Holds a calendar offset in years, months, days, hours and minutes, parsed from compact text such
 * as "1d12h30m" and applied to a DateTime. Parse returns a jwbfx result, using khhyh with a
 * message on failure and ziser with the offset on success.
 */
using System;
using System.Text.RegularExpressions;

namespace przdo;

public readonly struct ScheduleOffset
{
    private static readonly Regex PatternRegex = new(@"([\d]+[ydhMms])", RegexOptions.Compiled);

    public readonly ushort Minutes;
    public readonly ushort Hours;
    public readonly ushort Days;
    public readonly ushort Months;
    public readonly ushort Years;

    public ScheduleOffset(ushort years, ushort months, ushort days, ushort hours, ushort minutes)
    {
        Minutes = minutes;
        Hours = hours;
        Days = days;
        Months = months;
        Years = years;
    }

    public static jwbfx<ScheduleOffset> Parse(string text)
    {
        // Matches are found anywhere in the text and anything between them is ignored, so "every
        // 5d" still yields five days.
        var matches = PatternRegex.Matches(text);

        if (matches.Count == 0)
            return jwbfx<ScheduleOffset>.khhyh("No valid pattern found");

        ushort days = 0;
        ushort hours = 0;
        ushort minutes = 0;
        ushort months = 0;
        ushort years = 0;

        foreach (Capture capture in matches)
        {
            // Each match is digits followed by one unit letter; slicing off the last char leaves
            // just the digits.
            ReadOnlySpan<char> number = capture.ValueSpan[..^1];
            ushort amount;

            // Values above 65535, such as "70000d", fail here and abort the whole parse.
            if (!ushort.TryParse(number, out amount))
                return jwbfx<ScheduleOffset>.khhyh($"{number} is not a valid number");

            switch (capture.ValueSpan[^1])
            {
                // day
                case 'd':
                    // Repeated units add up, so "2d3d" gives five days.
                    days += amount;
                    break;
                // hours
                case 'h':
                    hours += amount;
                    break;
                // minutes
                case 'm':
                    minutes += amount;
                    break;
                // month
                case 'M':
                    months += amount;
                    break;
                // year
                case 'y':
                    years += amount;
                    break;
            }
        }

        ScheduleOffset offset = new(years, months, days, hours, minutes);
        return jwbfx<ScheduleOffset>.ziser(offset);
    }

    public DateTime AddTo(DateTime start)
    {
        return start.AddYears(Years).AddMonths(Months).AddDays(Days).AddHours(Hours).AddMinutes(Minutes);
    }
}
