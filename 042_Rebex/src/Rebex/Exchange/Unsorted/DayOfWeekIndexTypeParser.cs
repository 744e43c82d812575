/*
 * Parses an ordinal word into DayOfWeekIndexType and accepts exactly five spellings: First through
 * Fourth, and Last.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class DayOfWeekIndexTypeParser
	{
		public static DayOfWeekIndexType Parse(string p0)
		{
			switch (p0)
			{
				case "First":
					return DayOfWeekIndexType.First;
				case "Second":
					return DayOfWeekIndexType.Second;
				case "Third":
					return DayOfWeekIndexType.Third;
				case "Fourth":
					return DayOfWeekIndexType.Fourth;
				case "Last":
					return DayOfWeekIndexType.Last;
				// There is no "Fifth" case, so that word, digits such as "1", and lower-case text
				// all end in this exception.
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DayOfWeekIndexType'.", p0));
			}
		}
	}
}
