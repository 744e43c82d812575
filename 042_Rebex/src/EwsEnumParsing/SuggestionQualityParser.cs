/*
 * Maps the four SuggestionQuality grades, Excellent, Good, Fair and Poor, to their members by
 * exact, case-sensitive match.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class SuggestionQualityParser
	{
		public static SuggestionQuality Parse(string value)
		{
			switch (value)
			{
				case "Excellent":
					return SuggestionQuality.Excellent;
				case "Good":
					return SuggestionQuality.Good;
				case "Fair":
					return SuggestionQuality.Fair;
				case "Poor":
					return SuggestionQuality.Poor;
			}
			// An unknown grade is rejected with InvalidOperationException and is never mapped to a
			// nearby grade.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SuggestionQuality'.", new object[]
			{
				value
			}));
		}
	}
}
