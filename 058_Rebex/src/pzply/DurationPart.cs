// Written from its caller (DurationParser.AddPart, src/pzply/DurationParser.cs), which no file declares: one part of a
// duration ("2h", "30m", "1d"): a whole number and its unit (d, h, m or s), measured from the date the parts before it reach.
using System;
using System.Text.RegularExpressions;

namespace pzply;

internal class DurationPart
{
	private readonly int count;
	private readonly char unit;

	public DurationPart(string part)
	{
		Match match = Regex.Match(part ?? "", @"^(\d+)([dhms])$", RegexOptions.IgnoreCase);
		if (!match.Success || !int.TryParse(match.Groups[1].Value, out count))
			throw new ArgumentException("'" + part + "' is not a number of days, hours, minutes or seconds (such as 2h, 30m or 1d).", nameof(part));
		unit = char.ToLowerInvariant(match.Groups[2].Value[0]);
	}

	public TimeSpan MeasureFrom(DateTime start) => unit switch
	{
		'd' => start.AddDays(count) - start,
		'h' => TimeSpan.FromHours(count),
		'm' => TimeSpan.FromMinutes(count),
		_ => TimeSpan.FromSeconds(count),
	};
}
