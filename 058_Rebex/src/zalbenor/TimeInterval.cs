/*
 * A calendar interval of years, months, days, hours and minutes. It is parsed from text such as
 * "1y 2M 3d" and applied to a DateTime. Parse returns a pupio<TimeInterval>, made through fgfdp
 * with a message when the text is rejected and through atnmt with the interval otherwise.
 */
namespace zalbenor;

public readonly struct TimeInterval
{
    /// <summary>
    /// Anchored at both ends, so the whole text must be one or more digit runs, each followed by a
    /// unit letter and optional whitespace. Empty input fails. The units are case-sensitive: 'm'
    /// means minutes and 'M' means months.
    /// </summary>
    private static readonly System.Text.RegularExpressions.Regex intervalPattern = new System.Text.RegularExpressions.Regex("^((\\s*)(?<VALUE>\\d+[dhmMy]))+\\s*$", System.Text.RegularExpressions.RegexOptions.Compiled);

    public TimeInterval(ushort years, ushort months, ushort days, ushort hours, ushort minutes)
    {
        this.Minutes = minutes;
        this.Hours = hours;
        this.Days = days;
        this.Months = months;
        this.Years = years;
    }

    public readonly ushort Minutes;
    public readonly ushort Hours;
    public readonly ushort Days;
    public readonly ushort Months;
    public readonly ushort Years;

    public static pupio<TimeInterval> Parse(string text)
    {
        System.Text.RegularExpressions.Match match = intervalPattern.Match(text);
        if (!match.Success)
        {
            return pupio<TimeInterval>.fgfdp("Value is not a valid time interval.");
        }
        ushort days = 0, hours = 0, minutes = 0, months = 0, years = 0;
        // Captures holds every repetition of the group, not only the last one.
        foreach (System.Text.RegularExpressions.Capture capture in match.Groups["VALUE"].Captures)
        {
            System.ReadOnlySpan<char> digits;
            digits = capture.ValueSpan.Slice(0, capture.ValueSpan.Length - 1);
            // A number above 65535, such as "70000d", is rejected.
            if (!ushort.TryParse(digits, out ushort value))
            {
                return pupio<TimeInterval>.fgfdp($"{digits} is outside allowed range.");
            }
            // Repeated units add up, so "1d 2d" gives 3 days. The ushort cast truncates sums above
            // 65535 unless the build enables overflow checking.
            switch (capture.ValueSpan[capture.ValueSpan.Length - 1])
            {
                case 'd':
                    days = (ushort) (days + value);
                    break;

                case 'h':
                    hours = (ushort) (hours + value);
                    break;

                case 'm':
                    minutes = (ushort) (minutes + value);
                    break;

                case 'M':
                    months = (ushort) (months + value);
                    break;

                case 'y':
                    years = (ushort) (years + value);
                    break;

                // Cannot be reached, because the pattern admits only these five letters.
                default:
                    break;
            }
        }
        var interval = new TimeInterval(years, months, days, hours, minutes);
        return pupio<TimeInterval>.atnmt(interval);
    }

    /// <summary>
    /// Steps run from largest unit to smallest. From the 31st of a month, adding one month first
    /// clamps to the next month's last day, and the days are added afterwards. Results outside the
    /// DateTime range throw ArgumentOutOfRangeException.
    /// </summary>
    public System.DateTime AddTo(System.DateTime start)
    {
        var result = start.AddYears(Years);
        result = result.AddMonths(Months);
        result = result.AddDays(Days);
        result = result.AddHours(Hours);
        result = result.AddMinutes(Minutes);
        return result;
    }
}
