/*
 * Adds up a space-separated list of duration parts into one TimeSpan. Each part is measured from
 * the start time moved forward by the total of the parts before it, so a part's length can depend
 * on where it falls.
 */
using System;
using System.Linq;

namespace pzply;

public class DurationParser
{
	public static TimeSpan ParseDuration(string text, DateTime start)
	{
		string errorMessage = global::ag.aw(844) + text + global::ag.aw(663);
		return text.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Aggregate(TimeSpan.Zero, (TimeSpan total, string part) => AddPart(part, total, start.Add(total), errorMessage), (TimeSpan total) => total);
	}

	private static TimeSpan AddPart(string part, TimeSpan total, DateTime start, string errorMessage)
	{
		try
		{
			DurationPart durationPart = new DurationPart(part);
			TimeSpan partLength = durationPart.MeasureFrom(start);
			return total.Add(partLength);
		}
		catch (ArgumentException innerException)
		{
			// An ArgumentException from any single part is rethrown with a message built around
			// the whole input text, keeping the part's error as the inner exception.
			throw new ArgumentException(errorMessage, innerException);
		}
	}
}
